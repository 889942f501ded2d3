using System;

namespace CentralServer
{
    /// <summary>
    /// A recording configuration of channels.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ReadableRecordingConfiguration)]
    public class RecordingConfiguration : Resource
    {
    }
}
