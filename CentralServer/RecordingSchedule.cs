using System;

namespace CentralServer
{
    /// <summary>
    /// A recording schedule: which recording profile is active when.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.RecordingSchedule)]
    public class RecordingSchedule : Resource
    {
    }
}
