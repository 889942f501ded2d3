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
    }
}
