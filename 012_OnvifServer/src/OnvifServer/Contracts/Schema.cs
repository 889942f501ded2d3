/*
 * Declares the tt schema types that the device, media and media2 replies are built from, each
 * placed in the schema namespace through XmlType. XmlSerializer writes members in the order they
 * are declared here. It leaves out reference-typed members that are null and always writes
 * value-typed ones. So optional parts of a reply are dropped by leaving them null, while numbers
 * and flags always appear. Attributes such as token, fixed and the rectangle edges are marked
 * explicitly; every other member is an element.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

// The ONVIF schema types (tt) the device, media and media2 replies use, with the elements those replies fill.
namespace OnvifServer.Schema
{
    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class OnvifVersion
    {
        public int Major { get; set; }
        public int Minor { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class SystemDateTime
    {
        /// <summary>
        /// A free-text string; the device service writes Manual into it.
        /// </summary>
        public string DateTimeType { get; set; }
        public bool DaylightSavings { get; set; }
        public DateTime UTCDateTime { get; set; }
    }

    /// <summary>
    /// Shares its name with System.DateTime, so code that also imports System must qualify one of
    /// them. The device service does this by writing System.DateTime.UtcNow.
    /// </summary>
    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class DateTime
    {
        /// <summary>
        /// Time is declared before Date, which is the order the two are written in.
        /// </summary>
        public Time Time { get; set; }
        public Date Date { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class Time
    {
        public int Hour { get; set; }
        public int Minute { get; set; }
        public int Second { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class Date
    {
        public int Year { get; set; }
        public int Month { get; set; }
        public int Day { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class Capabilities
    {
        public DeviceCapabilities Device { get; set; }
        public MediaCapabilities Media { get; set; }
    }

    /// <summary>
    /// Left null by the device service, where the caller fills it in. A null XAddr is omitted from
    /// the XML.
    /// </summary>
    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class DeviceCapabilities
    {
        public string XAddr { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class MediaCapabilities
    {
        public string XAddr { get; set; }
        public RealTimeStreamingCapabilities StreamingCapabilities { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class RealTimeStreamingCapabilities
    {
        /// <summary>
        /// All three flags default to false; of them, the shown replies set only RTP_RTSP_TCP.
        /// </summary>
        public bool RTPMulticast { get; set; }
        public bool RTP_TCP { get; set; }
        public bool RTP_RTSP_TCP { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class IPAddress
    {
        /// <summary>
        /// Defaults to IPv4, so entries built from IPv4Address alone need not set Type.
        /// </summary>
        public string Type { get; set; } = "IPv4";
        public string IPv4Address { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class DNSInformation
    {
        public bool FromDHCP { get; set; }
        /// <summary>
        /// Each DNS server becomes its own DNSManual element; an empty list writes none.
        /// </summary>
        [XmlElement("DNSManual")]
        public List<IPAddress> DNSManual { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class NetworkGateway
    {
        /// <summary>
        /// One IPv4Address text element is written per gateway.
        /// </summary>
        [XmlElement("IPv4Address")]
        public List<string> IPv4Address { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class NetworkProtocol
    {
        public string Name { get; set; }
        public bool Enabled { get; set; }
        /// <summary>
        /// One Port element is written per number. An empty list writes the protocol with no ports.
        /// </summary>
        [XmlElement("Port")]
        public List<int> Port { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class HostnameInformation
    {
        public bool FromDHCP { get; set; }
        public string Name { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class NTPInformation
    {
        public bool FromDHCP { get; set; }
    }

    /// <summary>
    /// The media service profile keeps its configurations as direct children, whereas the media2
    /// MediaProfile nests them under Configurations.
    /// </summary>
    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class Profile
    {
        [XmlAttribute("token")]
        public string Token { get; set; }
        [XmlAttribute("fixed")]
        public bool Fixed { get; set; }
        public string Name { get; set; }
        public VideoSourceConfiguration VideoSourceConfiguration { get; set; }
        public VideoEncoderConfiguration VideoEncoderConfiguration { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class VideoSourceConfiguration
    {
        [XmlAttribute("token")]
        public string Token { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Always written because it is an int. The shared builders in MediaConfigurations set it
        /// to 1.
        /// </summary>
        public int UseCount { get; set; }
        public string SourceToken { get; set; }
        /// <summary>
        /// Written as four attributes. The builders set only width and height, so x and y stay 0.
        /// </summary>
        public IntRectangle Bounds { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class IntRectangle
    {
        [XmlAttribute("x")]
        public int X { get; set; }
        [XmlAttribute("y")]
        public int Y { get; set; }
        [XmlAttribute("width")]
        public int Width { get; set; }
        [XmlAttribute("height")]
        public int Height { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class VideoResolution
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>Media2 answers the same elements as its VideoEncoder2Configuration.</summary>
    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class VideoEncoderConfiguration
    {
        [XmlAttribute("token")]
        public string Token { get; set; }
        public string Name { get; set; }
        public int UseCount { get; set; }
        public string Encoding { get; set; }
        public VideoResolution Resolution { get; set; }
        public VideoRateControl RateControl { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class VideoRateControl
    {
        public int FrameRateLimit { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class VideoSource
    {
        [XmlAttribute("token")]
        public string Token { get; set; }
        /// <summary>
        /// A float here, while the encoder configuration's FrameRateLimit is an int.
        /// </summary>
        public float Framerate { get; set; }
        public VideoResolution Resolution { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class AudioSource
    {
        [XmlAttribute("token")]
        public string Token { get; set; }
        public int Channels { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class MediaUri
    {
        public string Uri { get; set; }
        public bool InvalidAfterConnect { get; set; }
        public bool InvalidAfterReboot { get; set; }
        /// <summary>
        /// PT0S is an ISO 8601 duration of zero seconds. It is written unless a caller changes it.
        /// </summary>
        public string Timeout { get; set; } = "PT0S";
    }

    [XmlType(Namespace = OnvifNamespaces.Schema)]
    public class VideoEncoder2ConfigurationOptions
    {
        /// <summary>
        /// A single attribute whose text is copied verbatim. Any list of rates must already be
        /// joined into one string.
        /// </summary>
        [XmlAttribute("FrameRatesSupported")]
        public string FrameRatesSupported { get; set; }
        public string Encoding { get; set; }
        /// <summary>
        /// One ResolutionsAvailable element is written per entry.
        /// </summary>
        [XmlElement("ResolutionsAvailable")]
        public List<VideoResolution> ResolutionsAvailable { get; set; }
    }
}
