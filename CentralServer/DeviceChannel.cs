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

        // How the channel's RTSP stream is opened; the device reports which settings it has in
        // RtspConfigurationOptions, null while unknown.
        public RtspConfigurationOptions RtspConfigurationOptions { get; set; }

        public bool RtspOverridePort { get; set; }

        public int? RtspPort { get; set; }

        /// <summary>
        /// The transport of the stream; null uses the device's.
        /// </summary>
        public RtspStreamType? RtspStreamType { get; set; }

        public bool RtspUseBasicAuth { get; set; }

        public bool RtspUsePortForDescribe { get; set; }

        public bool RtspAddAcceptHeaderForDescribe { get; set; }

        public bool RtspJpegDimensionOverflow { get; set; }

        public bool RtspProcessRtpExtensionData { get; set; }

        // The video files a video-file channel plays, and the delay before each plays again.
        public string VideoFilePath { get; set; }

        public int VideoFileDelay { get; set; }

        public string VideoFileSubstreamPath { get; set; }

        public int VideoFileSubstreamDelay { get; set; }

        // The channel's ONVIF message handlers (its user-defined events), as JSON.
        public string MessageHandlers { get; set; }
    }
}
