using System;

namespace CentralServer
{
    /// <summary>
    /// A recording profile: what a channel records and how.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.RecordingProfile)]
    public class RecordingProfile : Resource
    {
    }
}
