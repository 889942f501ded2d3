using System;

namespace CentralServer
{
    /// <summary>
    /// Which edge-playback settings a channel's device has, as the device reports them.
    /// </summary>
    [Serializable]
    public class EdgeConfigurationOptions
    {
        public bool HasRateControl { get; set; }

        public bool HasAdjustTime { get; set; }

        public bool HasTrustTimestamp { get; set; }

        public bool HasImmediatePlay { get; set; }

        public bool HasPort { get; set; }
    }
}
