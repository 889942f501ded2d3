/*
 * Builds the device service replies for one virtual device. UpdateConfiguration swaps in the
 * ServerConfiguration that GetDeviceInformation, GetHostname and GetNetworkProtocols read; before
 * any update, these see a fresh, empty configuration. The DNS and gateway replies ignore that
 * configuration and instead read the host's live network interfaces through GetIPv4 on every call.
 * Replies that carry service addresses leave them empty for the caller to fill, and most methods
 * do not read their request at all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using OnvifServer.DeviceManagement;
using OnvifServer.Schema;

namespace OnvifServer
{
    /// <summary>
    /// The device service (ver10/device/wsdl) of one virtual device: what it says about itself
    /// from its configuration, and the host machine's network settings.
    /// </summary>
    internal class OnvifDeviceService
    {
        /// <summary>
        /// Service paths, each relative to the host and starting with a slash.
        /// </summary>
        public const string DeviceServicePath = "/onvif/device_service";
        public const string MediaServicePath = "/onvif/media_service";
        public const string Media2ServicePath = "/onvif/media2_service";

        /// <summary>
        /// Starts as an empty configuration so the getters work before the first
        /// UpdateConfiguration. It is replaced whole, never merged.
        /// </summary>
        private ServerConfiguration _configuration = new ServerConfiguration();

        public void UpdateConfiguration(ServerConfiguration serverConfiguration)
        {
            // Replaces the configuration whole; the next call of any getter reads the new one.
            _configuration = serverConfiguration;
        }

        public GetSystemDateAndTimeResponse GetSystemDateAndTime(GetSystemDateAndTimeRequest request)
        {
            // The clock is read once, so the time and date fields all come from the same instant.
            // System.DateTime is spelled out because Schema.DateTime is also in scope.
            // DaylightSavings is left false.
            var now = System.DateTime.UtcNow;
            return new GetSystemDateAndTimeResponse
            {
                SystemDateAndTime = new SystemDateTime
                {
                    DateTimeType = "Manual",
                    UTCDateTime = new Schema.DateTime
                    {
                        Time = new Time { Hour = now.Hour, Minute = now.Minute, Second = now.Second },
                        Date = new Date { Year = now.Year, Month = now.Month, Day = now.Day }
                    }
                }
            };
        }

        /// <summary>
        /// The device, media and media2 services; the caller puts in their addresses.
        /// </summary>
        public GetServicesResponse GetServices(GetServicesRequest request)
        {
            // Every service reports version 2.0 and no XAddr.
            return new GetServicesResponse
            {
                Service = new List<Service>
                {
                    new Service { Namespace = OnvifNamespaces.Device, Version = new OnvifVersion { Major = 2, Minor = 0 } },
                    new Service { Namespace = OnvifNamespaces.Media, Version = new OnvifVersion { Major = 2, Minor = 0 } },
                    new Service { Namespace = OnvifNamespaces.Media2, Version = new OnvifVersion { Major = 2, Minor = 0 } }
                }
            };
        }

        /// <summary>
        /// The device and media categories (all others are absent); the caller puts in their
        /// addresses.
        /// </summary>
        public GetCapabilitiesResponse GetCapabilities(GetCapabilitiesRequest request)
        {
            var categories = request?.Category;
            // A category is included when no filter was sent, when All was asked for, or when it
            // is named. For example, Category [Media] gives Media only and a null Device, which
            // the serializer leaves out.
            bool Wanted(string category) => categories == null || categories.Count == 0 || categories.Contains("All") || categories.Contains(category);
            return new GetCapabilitiesResponse
            {
                Capabilities = new Capabilities
                {
                    Device = Wanted("Device") ? new DeviceCapabilities() : null,
                    Media = Wanted("Media")
                        ? new MediaCapabilities { StreamingCapabilities = new RealTimeStreamingCapabilities { RTP_RTSP_TCP = true } }
                        : null
                }
            };
        }

        public DeviceManagement.GetServiceCapabilitiesResponse GetServiceCapabilities(DeviceManagement.GetServiceCapabilitiesRequest request)
        {
            // Only UsernameToken and HTTP digest security are switched on. Network and system
            // capabilities are empty objects, so their elements still appear in the reply.
            return new DeviceManagement.GetServiceCapabilitiesResponse
            {
                Capabilities = new DeviceServiceCapabilities
                {
                    Network = new NetworkCapabilities(),
                    Security = new SecurityCapabilities { UsernameToken = true, HttpDigest = true },
                    System = new SystemCapabilities()
                }
            };
        }

        public GetDeviceInformationResponse GetDeviceInformation(GetDeviceInformationRequest request)
        {
            // A missing DeviceInformation gives a reply whose fields are all null and therefore
            // omitted.
            var information = _configuration.DeviceInformation ?? new DeviceInformation();
            return new GetDeviceInformationResponse
            {
                Manufacturer = information.Manufacturer,
                Model = information.Model,
                FirmwareVersion = information.FirmwareVersion,
                SerialNumber = information.SerialNumber,
                HardwareId = information.HardwareId
            };
        }

        /// <summary>The IPv4 DNS servers of the host's network interfaces.</summary>
        public GetDNSResponse GetDNS(GetDNSRequest request)
        {
            // FromDHCP stays false, so every host DNS server is reported as manually set.
            return new GetDNSResponse
            {
                DNSInformation = new DNSInformation
                {
                    DNSManual = GetIPv4(p => p.DnsAddresses).Select(a => new IPAddress { IPv4Address = a }).ToList()
                }
            };
        }

        /// <summary>The IPv4 gateways of the host's network interfaces.</summary>
        public GetNetworkDefaultGatewayResponse GetNetworkDefaultGateway(GetNetworkDefaultGatewayRequest request)
        {
            return new GetNetworkDefaultGatewayResponse
            {
                NetworkGateway = new NetworkGateway { IPv4Address = GetIPv4(p => p.GatewayAddresses.Select(g => g.Address)) }
            };
        }

        /// <summary>HTTP on the listen port; RTSP on the channels' stream ports.</summary>
        public GetNetworkProtocolsResponse GetNetworkProtocols(GetNetworkProtocolsRequest request)
        {
            // Collects both stream ports of every channel, dropping zero, negative and duplicate
            // ports. For example, channels with ports (554, 554) and (8554, 0) give [554, 8554].
            var rtspPorts = (_configuration.Channels ?? new List<DeviceChannelConfiguration>())
                .SelectMany(c => new[] { c.MainStreamRtspPort, c.SubStreamRtspPort })
                .Where(p => p > 0)
                .Distinct()
                .ToList();
            return new GetNetworkProtocolsResponse
            {
                NetworkProtocols = new List<NetworkProtocol>
                {
                    new NetworkProtocol { Name = "HTTP", Enabled = true, Port = new List<int> { _configuration.ListenPort } },
                    new NetworkProtocol { Name = "RTSP", Enabled = rtspPorts.Count > 0, Port = rtspPorts }
                }
            };
        }

        /// <summary>The device does not answer WS-Discovery probes.</summary>
        public GetDiscoveryModeResponse GetDiscoveryMode(GetDiscoveryModeRequest request)
        {
            return new GetDiscoveryModeResponse { DiscoveryMode = "NonDiscoverable" };
        }

        public GetHostnameResponse GetHostname(GetHostnameRequest request)
        {
            // The hostname is the configured DeviceName, with FromDHCP left false.
            return new GetHostnameResponse { HostnameInformation = new HostnameInformation { Name = _configuration.DeviceName } };
        }

        /// <summary>The device keeps no NTP settings of its own.</summary>
        public GetNTPResponse GetNTP(GetNTPRequest request)
        {
            return new GetNTPResponse { NTPInformation = new NTPInformation() };
        }

        /// <summary>
        /// Reads addresses from interfaces that are up, keeps only IPv4 ones, and returns their
        /// text forms without duplicates, first seen first. The selector picks which addresses of
        /// each interface to read. The platform is queried on every call, so replies follow the
        /// current host settings.
        /// </summary>
        private static List<string> GetIPv4(Func<IPInterfaceProperties, IEnumerable<System.Net.IPAddress>> addresses)
        {
            return NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up)
                .SelectMany(n => addresses(n.GetIPProperties()))
                .Where(a => a.AddressFamily == AddressFamily.InterNetwork)
                .Select(a => a.ToString())
                .Distinct()
                .ToList();
        }
    }
}
