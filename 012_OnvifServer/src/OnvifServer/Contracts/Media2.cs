/*
 * Declares the XML shapes of the media2 (tr2) operations. Each request class names its root
 * element, so the matching SOAP body element deserializes into it. Each response class is written
 * under its own class name. Responses reuse the tt schema types for source and encoder
 * configurations and encoder options, so a media2 reply mixes both namespaces. Lists marked
 * XmlElement repeat their element directly, with no wrapper element around them.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using OnvifServer.Schema;

// The media2 service's (tr2) requests and responses of the operations the request handler routes.
namespace OnvifServer.Media2
{
    [XmlRoot(Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetServiceCapabilitiesResponse
    {
        /// <summary>
        /// The element is written as Capabilities, taken from the property name, not from the class
        /// name Capabilities2.
        /// </summary>
        public Capabilities2 Capabilities { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media2)]
    public class Capabilities2
    {
        public ProfileCapabilities ProfileCapabilities { get; set; }
        public StreamingCapabilities StreamingCapabilities { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media2)]
    public class ProfileCapabilities
    {
        /// <summary>
        /// Written as an attribute of the ProfileCapabilities element rather than as a child
        /// element. Being an int, it is always present.
        /// </summary>
        [XmlAttribute]
        public int MaximumNumberOfProfiles { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media2)]
    public class StreamingCapabilities
    {
        [XmlAttribute]
        public bool RTSPStreaming { get; set; }
    }

    /// <summary>Token: one profile, or all when empty; Type: the configurations to include ("All" for every one).</summary>
    [XmlRoot("GetProfiles", Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetProfilesRequest
    {
        public string Token { get; set; }
        /// <summary>
        /// With XmlElement on the list, each requested configuration type is read from its own
        /// repeated Type element.
        /// </summary>
        [XmlElement("Type")]
        public List<string> Type { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetProfilesResponse
    {
        /// <summary>
        /// One Profiles element per profile sits directly under the response. An empty list gives a
        /// response with no children.
        /// </summary>
        [XmlElement("Profiles")]
        public List<MediaProfile> Profiles { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media2)]
    public class MediaProfile
    {
        /// <summary>
        /// token and fixed are lowercase attributes with the names given here. Fixed is always
        /// written because a bool cannot be null.
        /// </summary>
        [XmlAttribute("token")]
        public string Token { get; set; }
        [XmlAttribute("fixed")]
        public bool Fixed { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Holds only a video source and a video encoder configuration. Either one is left out of
        /// the reply when it is null.
        /// </summary>
        public ConfigurationSet Configurations { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media2)]
    public class ConfigurationSet
    {
        public VideoSourceConfiguration VideoSource { get; set; }
        public VideoEncoderConfiguration VideoEncoder { get; set; }
    }

    [XmlRoot("GetVideoEncoderConfigurationOptions", Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetVideoEncoderConfigurationOptionsRequest
    {
        public string ConfigurationToken { get; set; }
        public string ProfileToken { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetVideoEncoderConfigurationOptionsResponse
    {
        [XmlElement("Options")]
        public List<VideoEncoder2ConfigurationOptions> Options { get; set; }
    }

    [XmlRoot("GetVideoSourceConfigurations", Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetVideoSourceConfigurationsRequest
    {
        public string ConfigurationToken { get; set; }
        public string ProfileToken { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetVideoSourceConfigurationsResponse
    {
        [XmlElement("Configurations")]
        public List<VideoSourceConfiguration> Configurations { get; set; }
    }

    /// <summary>
    /// Protocol is read as plain text; nothing in these types limits its values.
    /// </summary>
    [XmlRoot("GetStreamUri", Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetStreamUriRequest
    {
        public string Protocol { get; set; }
        public string ProfileToken { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media2), XmlType(Namespace = OnvifNamespaces.Media2)]
    public class GetStreamUriResponse
    {
        /// <summary>
        /// Uri is a plain string element here, unlike the MediaUri wrapper that the media service's
        /// reply carries.
        /// </summary>
        public string Uri { get; set; }
    }
}
