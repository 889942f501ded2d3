/*
 * Defines the XML shapes that the media service's operations read and write through XmlSerializer.
 * Requests name their root element explicitly, and responses take their class name as the element,
 * all in the media namespace. The profile, source and URI types come from OnvifServer.Schema.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using OnvifServer.Schema;

// The media service's (trt) requests and responses of the operations the request handler routes.
namespace OnvifServer.Media
{
    [XmlRoot("GetServiceCapabilities", Namespace = OnvifNamespaces.Media)]
    public class GetServiceCapabilitiesRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetServiceCapabilitiesResponse
    {
        public MediaServiceCapabilities Capabilities { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media)]
    public class MediaServiceCapabilities
    {
        public ProfileCapabilities ProfileCapabilities { get; set; }
        public StreamingCapabilities StreamingCapabilities { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media)]
    public class ProfileCapabilities
    {
        /// <summary>
        /// This is an attribute of ProfileCapabilities and is always written, so an unset value
        /// appears as zero.
        /// </summary>
        [XmlAttribute]
        public int MaximumNumberOfProfiles { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Media)]
    public class StreamingCapabilities
    {
        /// <summary>
        /// The attribute name is the property name as it stands, underscores included, because no
        /// name is given in XmlAttribute.
        /// </summary>
        [XmlAttribute]
        public bool RTP_RTSP_TCP { get; set; }
    }

    [XmlRoot("GetProfiles", Namespace = OnvifNamespaces.Media)]
    public class GetProfilesRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetProfilesResponse
    {
        /// <summary>
        /// The profiles are written as repeated Profiles elements with no wrapping element.
        /// </summary>
        [XmlElement("Profiles")]
        public List<Profile> Profiles { get; set; }
    }

    [XmlRoot("GetProfile", Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetProfileRequest
    {
        /// <summary>
        /// Only ProfileToken is bound, and a request without it leaves the property null.
        /// </summary>
        public string ProfileToken { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetProfileResponse
    {
        public Profile Profile { get; set; }
    }

    [XmlRoot("GetVideoSources", Namespace = OnvifNamespaces.Media)]
    public class GetVideoSourcesRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetVideoSourcesResponse
    {
        [XmlElement("VideoSources")]
        public List<VideoSource> VideoSources { get; set; }
    }

    [XmlRoot("GetAudioSources", Namespace = OnvifNamespaces.Media)]
    public class GetAudioSourcesRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetAudioSourcesResponse
    {
        [XmlElement("AudioSources")]
        public List<AudioSource> AudioSources { get; set; }
    }

    [XmlRoot("GetStreamUri", Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetStreamUriRequest
    {
        /// <summary>
        /// Only ProfileToken is bound. Other child elements of the request are skipped by
        /// XmlSerializer without failing the read.
        /// </summary>
        public string ProfileToken { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetStreamUriResponse
    {
        public MediaUri MediaUri { get; set; }
    }

    [XmlRoot("GetVideoSourceConfiguration", Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetVideoSourceConfigurationRequest
    {
        /// <summary>
        /// A request without ConfigurationToken leaves this null, and it is up to the handler to
        /// decide what that means.
        /// </summary>
        public string ConfigurationToken { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Media), XmlType(Namespace = OnvifNamespaces.Media)]
    public class GetVideoSourceConfigurationResponse
    {
        public VideoSourceConfiguration Configuration { get; set; }
    }
}
