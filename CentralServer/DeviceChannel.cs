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

        // The part of the remote desktop a VNC channel shows.
        public int VncX { get; set; }

        public int VncY { get; set; }

        public int VncWidth { get; set; }

        public int VncHeight { get; set; }

        // How a web-page channel opens its page.
        public bool WebPageIgnoreCertificateErrors { get; set; }

        public int WebPageAutoRefreshInterval { get; set; }

        // Playback of the recordings kept on the device (edge storage); the device reports which
        // of them it has in EdgeConfigurationOptions, null while unknown.
        public EdgeConfigurationOptions EdgeConfigurationOptions { get; set; }

        public bool EdgeRateControl { get; set; }

        public bool EdgeAdjustTime { get; set; }

        public bool EdgeTrustTimestamp { get; set; }

        public bool EdgeImmediatePlay { get; set; }

        public bool EdgeOverridePort { get; set; }

        /// <summary>
        /// The port edge playback uses when the port is overridden; null uses the RTSP port.
        /// </summary>
        public int? EdgePort { get; set; }
    }
}
