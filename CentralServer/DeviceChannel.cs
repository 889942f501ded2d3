using System;

namespace CentralServer
{
    /// <summary>
    /// A video channel of a device.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.DeviceChannel)]
    public class DeviceChannel : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.Channel; }
        }

        // Alert recording and replication of a replication channel.
        public bool AlertRecording { get; set; }

        public int PreAlertRecordingInterval { get; set; }

        public int PostAlertRecordingInterval { get; set; }

        public int MaximalAlertEventCount { get; set; }

        public int ReplicationOffsetDays { get; set; }
    }
}
