using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// How a channel's RTSP stream is carried.
    /// </summary>
    public enum RtspStreamType
    {
        Udp,
        Tcp,
        Http
    }

    /// <summary>
    /// Which RTSP settings a channel's device has, as the device reports them.
    /// </summary>
    [Serializable]
    public class RtspConfigurationOptions
    {
        public List<RtspStreamType> SupportedRtspStreamTypes { get; set; } = new List<RtspStreamType>();

        public bool HasUsePortForDescribe { get; set; }

        public bool HasAddAcceptHeaderForDescribe { get; set; }

        public bool HasJpegDimensionOverflow { get; set; }

        public bool HasProcessRtpExtensionData { get; set; }
    }
}
