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

        // The motion detector of the channel (its page in the channel editor).
        public MotionDetectorModes MotionDetectorMode { get; set; }

        /// <summary>
        /// The time, in seconds, motion stays detected after it stops.
        /// </summary>
        public int MotionDetectorInterval { get; set; }

        /// <summary>
        /// From 0 (least sensitive) to 1000.
        /// </summary>
        public int MotionDetectorSensitivity { get; set; }

        public bool MotionDetectorUseLowResolutionStream { get; set; }

        // The dewarping of the channel's picture (its page in the channel editor).
        public DewarpTypes DewarpType { get; set; }

        /// <summary>
        /// The panomorph lens type; 0 when none is chosen.
        /// </summary>
        public int DewarpLensType { get; set; }

        public MountTypes DewarpMountType { get; set; }

        /// <summary>
        /// The id of the channel's device; 0 when it has none.
        /// </summary>
        public int ParentId { get; set; }

        /// <summary>
        /// The id of the model of the channel's device in the server's catalog.
        /// </summary>
        public int DeviceModelId { get; set; }

        /// <summary>
        /// The server that runs the channel; 0 while none is assigned.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The channel this channel replicates; 0 when it is no replica.
        /// </summary>
        public int ReplicationChannelId { get; set; }
    }
}
