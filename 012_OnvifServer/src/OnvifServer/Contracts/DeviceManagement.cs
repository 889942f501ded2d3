/*
 * Defines the XML shapes that the device service's operations read and write through
 * XmlSerializer. Each request class binds the operation's root element, and each response class is
 * written back as its element, with shared structures taken from OnvifServer.Schema. Nothing here
 * holds logic, so what reaches the wire follows only from the attributes and the property types.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using OnvifServer.Schema;

// The device service's (tds) requests and responses of the operations the request handler routes.
namespace OnvifServer.DeviceManagement
{
    /// <summary>
    /// The request class names differ from the ONVIF element names, so each request gives its
    /// element name explicitly. An empty class like this one matches the bare operation element.
    /// </summary>
    [XmlRoot("GetSystemDateAndTime", Namespace = OnvifNamespaces.Device)]
    public class GetSystemDateAndTimeRequest
    {
    }

    /// <summary>
    /// With no name given, the root element takes the class name GetSystemDateAndTimeResponse. A
    /// null SystemDateAndTime is left out of the output instead of being written empty.
    /// </summary>
    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetSystemDateAndTimeResponse
    {
        public SystemDateTime SystemDateAndTime { get; set; }
    }

    [XmlRoot("GetServices", Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetServicesRequest
    {
        /// <summary>
        /// A plain bool is always written, and a missing IncludeCapability element reads back as
        /// false.
        /// </summary>
        public bool IncludeCapability { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetServicesResponse
    {
        /// <summary>
        /// With XmlElement on a list, each item is written as its own repeated Service element
        /// directly under the response, with no wrapping element.
        /// </summary>
        [XmlElement("Service")]
        public List<Service> Service { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Device)]
    public class Service
    {
        public string Namespace { get; set; }
        public string XAddr { get; set; }
        public OnvifVersion Version { get; set; }
    }

    [XmlRoot("GetCapabilities", Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetCapabilitiesRequest
    {
        /// <summary>
        /// Each requested category arrives as a separate repeated Category element, and the strings
        /// are kept as they are, with no check against known category names.
        /// </summary>
        [XmlElement("Category")]
        public List<string> Category { get; set; }
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetCapabilitiesResponse
    {
        public Capabilities Capabilities { get; set; }
    }

    [XmlRoot("GetServiceCapabilities", Namespace = OnvifNamespaces.Device)]
    public class GetServiceCapabilitiesRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetServiceCapabilitiesResponse
    {
        public DeviceServiceCapabilities Capabilities { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Device)]
    public class DeviceServiceCapabilities
    {
        public NetworkCapabilities Network { get; set; }
        public SecurityCapabilities Security { get; set; }
        public SystemCapabilities System { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Device)]
    public class NetworkCapabilities
    {
        /// <summary>
        /// These flags are written as attributes of the Network element rather than as child
        /// elements, and false is written out too.
        /// </summary>
        [XmlAttribute]
        public bool IPFilter { get; set; }
        [XmlAttribute]
        public bool ZeroConfiguration { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Device)]
    public class SecurityCapabilities
    {
        /// <summary>
        /// These two flags are attributes of the Security element and are always written. They
        /// state what is advertised, and the authentication manager does not read them.
        /// </summary>
        [XmlAttribute]
        public bool UsernameToken { get; set; }
        [XmlAttribute]
        public bool HttpDigest { get; set; }
    }

    [XmlType(Namespace = OnvifNamespaces.Device)]
    public class SystemCapabilities
    {
        [XmlAttribute]
        public bool DiscoveryResolve { get; set; }
        [XmlAttribute]
        public bool DiscoveryBye { get; set; }
    }

    [XmlRoot("GetDeviceInformation", Namespace = OnvifNamespaces.Device)]
    public class GetDeviceInformationRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetDeviceInformationResponse
    {
        /// <summary>
        /// Any of these strings left null is omitted from the response instead of being written as
        /// an empty element.
        /// </summary>
        public string Manufacturer { get; set; }
        public string Model { get; set; }
        public string FirmwareVersion { get; set; }
        public string SerialNumber { get; set; }
        public string HardwareId { get; set; }
    }

    [XmlRoot("GetDNS", Namespace = OnvifNamespaces.Device)]
    public class GetDNSRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetDNSResponse
    {
        public DNSInformation DNSInformation { get; set; }
    }

    [XmlRoot("GetNetworkDefaultGateway", Namespace = OnvifNamespaces.Device)]
    public class GetNetworkDefaultGatewayRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetNetworkDefaultGatewayResponse
    {
        public NetworkGateway NetworkGateway { get; set; }
    }

    [XmlRoot("GetNetworkProtocols", Namespace = OnvifNamespaces.Device)]
    public class GetNetworkProtocolsRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetNetworkProtocolsResponse
    {
        /// <summary>
        /// Each protocol is a repeated NetworkProtocols element with no wrapper, so an empty list
        /// writes none.
        /// </summary>
        [XmlElement("NetworkProtocols")]
        public List<NetworkProtocol> NetworkProtocols { get; set; }
    }

    [XmlRoot("GetDiscoveryMode", Namespace = OnvifNamespaces.Device)]
    public class GetDiscoveryModeRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetDiscoveryModeResponse
    {
        /// <summary>
        /// The mode is written as the plain string it holds, with no check against the allowed mode
        /// names.
        /// </summary>
        public string DiscoveryMode { get; set; }
    }

    [XmlRoot("GetHostname", Namespace = OnvifNamespaces.Device)]
    public class GetHostnameRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetHostnameResponse
    {
        public HostnameInformation HostnameInformation { get; set; }
    }

    [XmlRoot("GetNTP", Namespace = OnvifNamespaces.Device)]
    public class GetNTPRequest
    {
    }

    [XmlRoot(Namespace = OnvifNamespaces.Device), XmlType(Namespace = OnvifNamespaces.Device)]
    public class GetNTPResponse
    {
        public NTPInformation NTPInformation { get; set; }
    }
}
