using System;

namespace CentralServer
{
    /// <summary>
    /// A recording configuration of channels: how much of their archive is kept, how long before
    /// an alert is recorded, and the recording profile or schedule that controls what is recorded.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ReadableRecordingConfiguration)]
    public class RecordingConfiguration : Resource
    {
        /// <summary>
        /// The most archive kept, in gigabytes; 0: no quota.
        /// </summary>
        public double MaxAmount { get; set; }

        /// <summary>
        /// The longest archive kept, in days; 0: no quota.
        /// </summary>
        public double MaxDuration { get; set; }

        /// <summary>
        /// The seconds recorded before an alert.
        /// </summary>
        public int PrerecordingInterval { get; set; }

        /// <summary>
        /// The recording profile or recording schedule that controls the recording.
        /// </summary>
        public int ControllerResourceId { get; set; }
    }
}
