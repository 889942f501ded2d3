/*
 * Starts one virtual ONVIF device on a free loopback port and sends it SOAP 1.2 requests over
 * HTTP, checking status codes, challenges and response bodies. The constructor configures two
 * channels, sets video parameters for one of them and waits for the device to report that it
 * listens; Dispose terminates it. Post builds every request. AskWithDigest runs the two-request
 * digest handshake through ChallengeParameter and DigestAnswer. Body pulls out the single element
 * of the SOAP body. Operations are asked with no credentials, with a digest answer, or with a
 * WS-Security UsernameToken in the SOAP header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Linq;
using OnvifServer;
using Xunit;

namespace Garvanex.Tests.OnvifServer
{
    /// <summary>
    /// One virtual device made by the device factory, listening on 127.0.0.1, asked by an ONVIF
    /// client stand-in (HTTP POSTs of SOAP 1.2 envelopes): each request goes through the
    /// listener, the access control and ClientRequestHandler to a service.
    /// </summary>
    public class OnvifDeviceTests : IDisposable
    {
        /// <summary>
        /// XML namespaces of the SOAP 1.2 envelope and of the ONVIF schema, device, media and
        /// media2 services, used to read responses.
        /// </summary>
        private static readonly XNamespace Soap = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly XNamespace Tt = "http://www.onvif.org/ver10/schema";
        private static readonly XNamespace Tds = "http://www.onvif.org/ver10/device/wsdl";
        private static readonly XNamespace Trt = "http://www.onvif.org/ver10/media/wsdl";
        private static readonly XNamespace Tr2 = "http://www.onvif.org/ver20/media/wsdl";
        private const string Wsse = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-secext-1.0.xsd";
        private const string Wsu = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-wssecurity-utility-1.0.xsd";

        /// <summary>
        /// Picked once per test instance and used both in the listener's configuration and in the
        /// request URLs.
        /// </summary>
        private readonly int _port = FreePort();
        private readonly IDevice _device;
        private readonly HttpClient _client = new HttpClient();

        public OnvifDeviceTests()
        {
            // Its StatusUpdated signal is what the constructor waits on below.
            var handler = new ServerManagerTests.Handler();
            _device = DeviceFactory.CreateDevice(handler);
            // Channel 3 has a main and a sub stream and channel 4 only a main one, which gives the
            // three profiles the tests expect.
            _device.UpdateConfiguration(new ServerConfiguration
            {
                ProductVersion = "1.0.0.0",
                ResourceId = 7,
                DeviceName = "Gate",
                ListeningAddressIPv4 = "127.0.0.1",
                ListenPort = _port,
                UserName = "admin",
                Password = "secret",
                Channels = new List<DeviceChannelConfiguration>
                {
                    new DeviceChannelConfiguration { ChannelId = 3, ChannelName = "Door", MainStreamRtspPath = "/live/3", MainStreamRtspPort = 554, SubStreamRtspPath = "/live/3s", SubStreamRtspPort = 554 },
                    new DeviceChannelConfiguration { ChannelId = 4, ChannelName = "Yard", MainStreamRtspPath = "/live/4", MainStreamRtspPort = 554 }
                },
                DeviceInformation = new DeviceInformation { Manufacturer = "Maker", Model = "M1", FirmwareVersion = "2.1", SerialNumber = "S-9", HardwareId = "H" }
            });
            // Only channel 3 gets video parameters; the profile test reads back its 1920-wide H264
            // main stream.
            _device.SetChannelsParameters(new Dictionary<int, ChannelParameters>
            {
                { 3, new ChannelParameters { MainVideoParameters = new VideoParameters { Width = 1920, Height = 1080, Framerate = 25, VideoCodecIANA = "H264" } } }
            });
            // Requests wait until the device reports that it listens: Mono's listener takes
            // connections before it is fully made, and one that comes in then ends the process.
            Assert.True(handler.StatusUpdated.Wait(TimeSpan.FromSeconds(10)), "the device did not start listening");
        }

        public void Dispose()
        {
            _device.Terminate();
            _client.Dispose();
        }

        internal static int FreePort()
        {
            // Port 0 lets the system pick a free loopback port, and the listener is stopped at
            // once so that the device can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string Envelope(string body, string header = "")
        {
            // Declares the s, tds, trt and tr2 prefixes that the bodies use; the header slot
            // carries WS-Security when one is given.
            return $"<s:Envelope xmlns:s=\"{Soap}\" xmlns:tds=\"{Tds}\" xmlns:trt=\"{Trt}\" xmlns:tr2=\"{Tr2}\"><s:Header>{header}</s:Header><s:Body>{body}</s:Body></s:Envelope>";
        }

        /// <summary>POSTs the envelope with the action.</summary>
        private HttpResponseMessage Post(string action, string envelope, string authorization = null)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, $"http://127.0.0.1:{_port}/onvif/device_service")
            {
                Content = new StringContent(envelope, Encoding.UTF8)
            };
            // StringContent sets its own Content-Type, which is replaced by the SOAP 1.2 media
            // type with the action parameter; adding it without validation sends the quoted action
            // as written.
            request.Content.Headers.Remove("Content-Type");
            request.Content.Headers.TryAddWithoutValidation("Content-Type", $"application/soap+xml; charset=utf-8; action=\"{action}\"");
            if (authorization != null)
            {
                request.Headers.TryAddWithoutValidation("Authorization", authorization);
            }

            // Blocks on the send; SendAsync returns any status code as a response rather than
            // throwing, so the tests can assert on 401 and 400.
            return _client.SendAsync(request).Result;
        }

        internal static string Md5(string text)
        {
            using (var md5 = MD5.Create())
            {
                // Lower-case hex of the MD5 of the UTF-8 bytes, 32 characters, the form digest
                // hashes take; DigestAuthenticationTests uses it too.
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>The challenge's parameter (realm, nonce, stale ...).</summary>
        private static string ChallengeParameter(HttpResponseMessage response, string name)
        {
            // Single throws unless the response has exactly one WWW-Authenticate challenge.
            var challenge = response.Headers.WwwAuthenticate.Single().Parameter;
            var match = System.Text.RegularExpressions.Regex.Match(challenge, name + "=\"([^\"]*)\"");
            // Null when the parameter is absent, as stale is when the refusal is not about
            // staleness.
            return match.Success ? match.Groups[1].Value : null;
        }

        /// <summary>An RFC 2617 answer (qop auth) to the challenge of a 401 response.</summary>
        private static string DigestAnswer(HttpResponseMessage challenge, string user, string password, string uri = "/onvif/device_service")
        {
            var realm = ChallengeParameter(challenge, "realm");
            var nonce = ChallengeParameter(challenge, "nonce");
            // The nc and cnonce are fixed, and each answer is made for the one challenge passed
            // in.
            const string nc = "00000001", cnonce = "0a4f113b";
            // The same RFC 2617 qop auth response as in DigestAuthenticationTests; uri must be the
            // path the request is posted to.
            var response = Md5(Md5($"{user}:{realm}:{password}") + $":{nonce}:{nc}:{cnonce}:auth:" + Md5("POST:" + uri));
            return $"Digest username=\"{user}\", realm=\"{realm}\", nonce=\"{nonce}\", uri=\"{uri}\", qop=auth, nc={nc}, cnonce=\"{cnonce}\", response=\"{response}\"";
        }

        /// <summary>Asks with the digest handshake: the first answer is the challenge, the second the reply.</summary>
        private XElement AskWithDigest(string action, string body, string password = "secret")
        {
            // The first request has no Authorization header and must be refused with a challenge,
            // whose nonce feeds the second request.
            var challenge = Post(action, Envelope(body));
            Assert.Equal(HttpStatusCode.Unauthorized, challenge.StatusCode);
            var response = Post(action, Envelope(body), DigestAnswer(challenge, "admin", password));
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return Body(response);
        }

        private static XElement Body(HttpResponseMessage response)
        {
            // Takes the one element inside the SOAP Body, either the operation's response or a
            // Fault; Single throws if there are more.
            return XDocument.Parse(response.Content.ReadAsStringAsync().Result).Root.Element(Soap + "Body").Elements().Single();
        }

        [Fact]
        public void DeviceInformationIsAnsweredAfterTheDigestHandshake()
        {
            var body = AskWithDigest("http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation", "<tds:GetDeviceInformation/>");

            Assert.Equal(Tds + "GetDeviceInformationResponse", body.Name);
            Assert.Equal("Maker", (string)body.Element(Tds + "Manufacturer"));
            Assert.Equal("S-9", (string)body.Element(Tds + "SerialNumber"));
        }

        [Fact]
        public void WrongDigestPasswordIsChallengedAgain()
        {
            const string action = "http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation";
            var challenge = Post(action, Envelope("<tds:GetDeviceInformation/>"));

            // The answer uses the challenge's own nonce with a wrong password, and the test
            // expects a new 401 whose challenge has no stale parameter.
            var refused = Post(action, Envelope("<tds:GetDeviceInformation/>"), DigestAnswer(challenge, "admin", "wrong"));

            Assert.Equal(HttpStatusCode.Unauthorized, refused.StatusCode);
            Assert.Null(ChallengeParameter(refused, "stale"));
        }

        /// <summary>Pre-auth operations need no credentials; the addresses are the listener's, Media pointing at media2.</summary>
        [Fact]
        public void CapabilitiesNeedNoCredentialsAndGiveTheServiceAddresses()
        {
            // Asked with no credentials at all, and still answered with 200.
            var response = Post("http://www.onvif.org/ver10/device/wsdl/GetCapabilities", Envelope("<tds:GetCapabilities><tds:Category>All</tds:Category></tds:GetCapabilities>"));

            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            var capabilities = Body(response).Element(Tds + "Capabilities");
            Assert.Equal($"http://127.0.0.1:{_port}/onvif/device_service", (string)capabilities.Element(Tt + "Device").Element(Tt + "XAddr"));
            // The Media address is the media2 service on the same host and port as the device
            // service.
            Assert.Equal($"http://127.0.0.1:{_port}/onvif/media2_service", (string)capabilities.Element(Tt + "Media").Element(Tt + "XAddr"));
        }

        [Fact]
        public void ProfilesAreOnePerStreamWithTheChannelParameters()
        {
            var body = AskWithDigest("http://www.onvif.org/ver10/media/wsdl/GetProfiles", "<trt:GetProfiles/>");

            var profiles = body.Elements(Trt + "Profiles").ToList();
            // Each token is Profile, the channel id, then main or sub, in channel order with main
            // first.
            Assert.Equal(new[] { "Profile_3_main", "Profile_3_sub", "Profile_4_main" }, profiles.Select(p => (string)p.Attribute("token")));
            var encoder = profiles[0].Element(Tt + "VideoEncoderConfiguration");
            Assert.Equal("H264", (string)encoder.Element(Tt + "Encoding"));
            Assert.Equal(1920, (int)encoder.Element(Tt + "Resolution").Element(Tt + "Width"));
        }

        [Fact]
        public void StreamUriIsTheStreamsPathOnTheDevicesHost()
        {
            var body = AskWithDigest("http://www.onvif.org/ver10/media/wsdl/GetStreamUri", "<trt:GetStreamUri><trt:ProfileToken>Profile_3_sub</trt:ProfileToken></trt:GetStreamUri>");

            // The expected port is the device's listen port, not the 554 in the channel
            // configuration.
            Assert.Equal($"rtsp://127.0.0.1:{_port}/live/3s", (string)body.Element(Trt + "MediaUri").Element(Tt + "Uri"));
        }

        [Fact]
        public void Media2ProfilesCarryTheConfigurationsAsked()
        {
            // Type VideoSource asks for that configuration only, so the encoder configuration is
            // left out.
            var body = AskWithDigest("http://www.onvif.org/ver20/media/wsdl/GetProfiles", "<tr2:GetProfiles><tr2:Token>Profile_4_main</tr2:Token><tr2:Type>VideoSource</tr2:Type></tr2:GetProfiles>");

            var configurations = body.Element(Tr2 + "Profiles").Element(Tr2 + "Configurations");
            Assert.Equal("VideoSource_4", (string)configurations.Element(Tr2 + "VideoSource").Element(Tt + "SourceToken"));
            Assert.Null(configurations.Element(Tr2 + "VideoEncoder"));
        }

        [Fact]
        public void UnknownProfileIsTheNoProfileFault()
        {
            const string action = "http://www.onvif.org/ver20/media/wsdl/GetStreamUri";
            // No channel 9 is configured, so the profile is unknown.
            const string body = "<tr2:GetStreamUri><tr2:ProfileToken>Profile_9_main</tr2:ProfileToken></tr2:GetStreamUri>";
            var challenge = Post(action, Envelope(body));

            var response = Post(action, Envelope(body), DigestAnswer(challenge, "admin", "secret"));

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            // Fault codes are read in document order: the top-level Code value comes first and the
            // innermost Subcode value last.
            var subcodes = Body(response).Descendants(Soap + "Value").Select(v => v.Value).ToList();
            Assert.Equal("Sender", subcodes[0]);
            Assert.EndsWith(":NoProfile", subcodes.Last());
        }

        [Fact]
        public void UnknownActionIsTheActionNotSupportedFault()
        {
            // SystemReboot is not handled; the fault comes back with no credentials sent.
            var response = Post("http://www.onvif.org/ver10/device/wsdl/SystemReboot", Envelope("<tds:SystemReboot/>"));

            Assert.Equal(HttpStatusCode.BadRequest, response.StatusCode);
            var fault = Body(response);
            Assert.Equal(Soap + "Fault", fault.Name);
            Assert.EndsWith(":ActionNotSupported", fault.Descendants(Soap + "Value").Last().Value);
        }

        /// <summary>WS-Security UsernameToken with a password digest: the right password is answered, a wrong one gets ter:NotAuthorized.</summary>
        [Fact]
        public void UsernameTokenDecidesWithoutDigestHeader()
        {
            string Header(string password)
            {
                // The fixed seed gives both requests the same 16-byte nonce.
                var nonce = new byte[16];
                new Random(5).NextBytes(nonce);
                var created = DateTime.UtcNow.ToString("yyyy-MM-ddTHH:mm:ssZ");
                string digest;
                using (var sha1 = SHA1.Create())
                {
                    // PasswordDigest as the WS-Security UsernameToken profile defines it: Base64
                    // of SHA-1 over the nonce bytes followed by the UTF-8 bytes of Created and the
                    // password.
                    digest = Convert.ToBase64String(sha1.ComputeHash(nonce.Concat(Encoding.UTF8.GetBytes(created + password)).ToArray()));
                }
                return $"<wsse:Security xmlns:wsse=\"{Wsse}\" xmlns:wsu=\"{Wsu}\"><wsse:UsernameToken><wsse:Username>admin</wsse:Username>" +
                       $"<wsse:Password Type=\"http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest\">{digest}</wsse:Password>" +
                       $"<wsse:Nonce>{Convert.ToBase64String(nonce)}</wsse:Nonce><wsu:Created>{created}</wsu:Created></wsse:UsernameToken></wsse:Security>";
            }
            const string action = "http://www.onvif.org/ver10/device/wsdl/GetHostname";

            // No Authorization header is sent, so the UsernameToken alone decides both requests.
            var answered = Post(action, Envelope("<tds:GetHostname/>", Header("secret")));
            var refused = Post(action, Envelope("<tds:GetHostname/>", Header("wrong")));

            Assert.Equal(HttpStatusCode.OK, answered.StatusCode);
            // The hostname answered is the configured DeviceName.
            Assert.Equal("Gate", (string)Body(answered).Element(Tds + "HostnameInformation").Element(Tt + "Name"));
            // The refusal is a 400 SOAP fault that ends in NotAuthorized, not a 401 challenge.
            Assert.Equal(HttpStatusCode.BadRequest, refused.StatusCode);
            Assert.EndsWith(":NotAuthorized", Body(refused).Descendants(Soap + "Value").Last().Value);
        }
    }
}
