using System.Collections.Generic;

namespace OnvifServer
{
    /// <summary>
    /// One virtual ONVIF device as the host configures it: where it listens, its single user, its
    /// channels and what it says about itself.
    /// </summary>
    public class ServerConfiguration
    {
        public bool IsEnabled { get; set; }
        /// <summary>The host's version, "major.minor.build.revision"; others are refused.</summary>
        public string ProductVersion { get; set; }
        /// <summary>The host's id of this server; it keys the per-resource log.</summary>
        public int ResourceId { get; set; }
        public string DeviceName { get; set; }
        /// <summary>Empty listens on every interface.</summary>
        public string ListeningAddressIPv4 { get; set; }
        public int ListenPort { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public List<DeviceChannelConfiguration> Channels { get; set; }
        public DeviceInformation DeviceInformation { get; set; }
    }

    /// <summary>
    /// A channel the device shows: a video source with a main and a sub stream (a port of 0 or
    /// less leaves that stream out).
    /// </summary>
    public class DeviceChannelConfiguration
    {
        public int ChannelId { get; set; }
        public string ChannelName { get; set; }
        public string MainStreamRtspPath { get; set; }
        public int MainStreamRtspPort { get; set; }
        public string SubStreamRtspPath { get; set; }
        public int SubStreamRtspPort { get; set; }
    }

    /// <summary>What GetDeviceInformation answers.</summary>
    public class DeviceInformation
    {
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string FirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        public string HardwareId { get; set; }
    }

    /// <summary>A device's state: 0 when listening, else the error that stopped it.</summary>
    public class DeviceStatus
    {
        public int ErrorCode { get; set; }
        public string ErrorDescription { get; set; }
    }

    /// <summary>Every server's configuration, keyed by server id.</summary>
    public class ServerManagerConfiguration
    {
        public Dictionary<int, ServerConfiguration> Servers { get; set; }
    }

    /// <summary>A channel's current stream parameters, as the host measures them.</summary>
    public class ChannelParameters
    {
        public VideoParameters MainVideoParameters { get; set; }
        public VideoParameters SubstreamVideoParameters { get; set; }
        public AudioParameters AudioParameters { get; set; }
    }

    public class VideoParameters
    {
        public int Width { get; set; }
        public int Height { get; set; }
        public int Framerate { get; set; }
        /// <summary>The IANA encoding name, e.g. "H264", "H265", "JPEG".</summary>
        public string VideoCodecIANA { get; set; }
    }

    public class AudioParameters
    {
        public int BitrateKbps { get; set; }
        public int SampleRateHz { get; set; }
        public int ChannelNumber { get; set; }
        /// <summary>The IANA encoding name, e.g. "PCMU", "MPEG4-GENERIC".</summary>
        public string AudioCodecIANA { get; set; }
    }
}
