using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Mime;
using System.ServiceModel.Channels;
using System.Text;

namespace OnvifServer
{
    /// <summary>
    /// Holds configuration that UpdateConfiguration writes and HandleRequest reads. _lock keeps a
    /// request from running while a configuration is only partly applied.
    /// </summary>
    internal class ClientRequestHandler : IHttpRequestHandler
    {
        private static readonly NLog.Logger Logger = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Checks a request's credentials against the EAccessClass each action demands. Its user
        /// list is replaced on every UpdateConfiguration.
        /// </summary>
        private AccessControl _auth;
        /// <summary>
        /// The same version is used to parse requests and to build replies and faults, so both
        /// sides use one envelope format.
        /// </summary>
        private readonly MessageVersion _messageVersion;
        private OnvifDeviceService _deviceService;
        private OnvifMediaService _mediaService;
        private OnvifMedia2Service _media2Service;

        /// <summary>
        /// Many HandleRequest calls may hold the read side at once. UpdateConfiguration takes the
        /// write side, which waits until all of them leave and holds new ones back until it
        /// finishes.
        /// </summary>
        private System.Threading.ReaderWriterLockSlim _lock = new System.Threading.ReaderWriterLockSlim();

        /// <summary>
        /// -1 means no configuration has been applied yet; GetLogScope then adds no ResourceId
        /// property to log entries.
        /// </summary>
        private int _resourceId = -1;

        /// <summary>
        /// Address and port are kept in one object so that a reader who takes the reference once
        /// gets a matching pair.
        /// </summary>
        private class ServiceEnpointParams
        {
            public string ListeningAddressIPv4;
            public int ListenPort;
        }
        /// <summary>
        /// Stays null until the first UpdateConfiguration. GetHostAddressAndPort dereferences it,
        /// so configuration must be applied before any request that rewrites addresses.
        /// </summary>
        private ServiceEnpointParams _serviceEnpointParams;

        /// <summary>
        /// The three services start without data and only get it through UpdateConfiguration.
        /// </summary>
        public ClientRequestHandler(AccessControl auth, MessageVersion messageVersion)
        {
            _auth = auth;
            _messageVersion = messageVersion;

            _deviceService = new OnvifDeviceService();
            _mediaService = new OnvifMediaService();
            _media2Service = new OnvifMedia2Service();
        }

        /// <summary>
        /// Applies a new configuration to this handler, to the access control and to all three
        /// services in one exclusive step, so no request sees a mix of old and new values.
        /// </summary>
        public void UpdateConfiguration(ServerConfiguration serverConfiguration, StreamCollection streamCollection)
        {
            // Blocks until every in-flight request has released its read lock. New requests wait
            // until the finally below runs.
            _lock.EnterWriteLock();
            try
            {
                _resourceId = serverConfiguration.ResourceId;

                // Assigns a new object instead of editing fields in place, so the address and port
                // always change together.
                _serviceEnpointParams = new ServiceEnpointParams()
                {
                    ListeningAddressIPv4 = serverConfiguration.ListeningAddressIPv4,
                    ListenPort = serverConfiguration.ListenPort
                };

                // Replaces the whole user list with exactly one entry. A null UserName makes the
                // Dictionary initializer throw. In that case the resource id and endpoint are
                // already changed, the services keep their old data, and finally still releases
                // the lock.
                _auth.SetUsers(new Dictionary<string, string>() { { serverConfiguration.UserName, serverConfiguration.Password } });
                _deviceService.UpdateConfiguration(serverConfiguration);
                // Both media services get the same stream collection, so ver10 and ver20 clients
                // see the same streams.
                _mediaService.UpdateConfiguration(streamCollection);
                _media2Service.UpdateConfiguration(streamCollection);
            }
            finally
            {
                _lock.ExitWriteLock();
            }
        }

        /// <summary>
        /// Builds the address that clients are told to use. For example, with ListeningAddressIPv4
        /// empty, a request that reached local address H and ListenPort 8000 yields (H, 8000). The
        /// port always comes from configuration, never from the request.
        /// </summary>
        private (string hostAddress, int hostPort) GetHostAddressAndPort(HttpListenerRequest request)
        {
            // Read once into a local so both fields come from a single instance.
            var serviceEnpointPars = _serviceEnpointParams;

            var hostAddress = serviceEnpointPars.ListeningAddressIPv4;
            // A null or empty configured address falls back to the local address this request
            // arrived on, which is one the client has reached.
            if (string.IsNullOrEmpty(hostAddress))
            {
                hostAddress = request.LocalEndPoint.Address.ToString();
            }

            return (hostAddress, serviceEnpointPars.ListenPort);
        }

        /// <summary>
        /// SoapHelper wraps the response object in an envelope of _messageVersion and returns it as
        /// text.
        /// </summary>
        private void WriteResponseBody<TResponse>(TResponse response, HttpListenerResponse httpResponse)
        {
            var message = SoapHelper.PrepareResponse(response, _messageVersion);

            WriteResponse(message, httpResponse);
        }

        /// <summary>
        /// The caller sets StatusCode to 400 before calling this, because the status has to be in
        /// place before the body starts the response.
        /// </summary>
        private void WriteResponseNotSupportedError(HttpListenerResponse httpResponse)
        {
            Message msg = OnvifHelper.CreateActionNotSupportedErrorMessage(_messageVersion);

            WriteResponse(msg.ToString(), httpResponse);
        }

        private void WriteResponse(string message, HttpListenerResponse httpResponse)
        {
            // Encoded once so that ContentLength64 counts bytes, not characters. For example, a
            // five-character string with one two-byte UTF-8 character is 6 bytes long.
            var messageBytes = System.Text.Encoding.UTF8.GetBytes(message);
            // Must be set before the first write: with SendChunked false, the headers, including
            // the length, go out with the first bytes.
            httpResponse.ContentLength64 = messageBytes.Length;
            httpResponse.OutputStream.Write(messageBytes, 0, messageBytes.Length);

            // The lambda form builds the string only when debug logging is enabled.
            Logger.Debug(() => $"Sending response: \"{message}\"");
        }

        /// <summary>
        /// Returns the properties pushed as the logging scope for one request. The dictionary is
        /// empty until a configuration has set _resourceId.
        /// </summary>
        private Dictionary<string, object> GetLogScope()
        {
            if (_resourceId == -1)
            {
                return new Dictionary<string, object>();
            }
            else
            {
                return new Dictionary<string, object>()
                {
                    {"ResourceId", _resourceId}
                };
            }
        }

        /// <summary>
        /// XML formatting happens inside the lambda, so the cost is paid only when debug logging is
        /// on.
        /// </summary>
        private void LogRequest(string requestXml, string action, System.Net.HttpListenerRequest httpRequest)
        {
            Logger.Debug(() => $"Request action={action} from {httpRequest.RemoteEndPoint}:\r\n{XmlUtils.FormatXml(requestXml)}");
        }

        /// <summary>
        /// Dispatches one HTTP request by its SOAP action. Each branch deserializes into the
        /// request type for that action, authenticates, calls the service and writes the body. When
        /// Authenticate returns false, the branch writes no body itself.
        /// </summary>
        public void HandleRequest(HttpListenerContext httpListenerContext)
        {
            // Disposing the scope at the end of the using block removes the ResourceId property,
            // so it does not leak into later log entries on this thread.
            using (Logger.PushScopeProperties(GetLogScope()))
            {
                HttpListenerRequest httpRequest = httpListenerContext.Request;
                HttpListenerResponse httpResponse = httpListenerContext.Response;

                // Taken before the try, so the finally releases it only when it was actually
                // acquired, on every path out of the try.
                _lock.EnterReadLock();
                try
                {
                    // A null or malformed Content-Type makes this constructor throw. None of the
                    // catches below handle that exception, so it leaves this method after the read
                    // lock is released.
                    var ct = new ContentType(httpRequest.ContentType);

                    // Only the SOAP 1.2 media type is accepted. Any other type throws
                    // ArgumentException, which the catches below also do not handle.
                    if (ct.MediaType != "application/soap+xml")
                    {
                        throw new ArgumentException();
                    }

                    // Success headers are set up front. Error paths overwrite StatusCode with 400
                    // before anything is written, which is still allowed because the body has not
                    // started.
                    httpResponse.StatusCode = 200;
                    httpResponse.ContentEncoding = System.Text.Encoding.UTF8;
                    httpResponse.SendChunked = false;

                    // A ContentType with only MediaType set yields plain "application/soap+xml",
                    // with no action or charset parameter.
                    var responseContentType = new ContentType();
                    responseContentType.MediaType = "application/soap+xml";
                    httpResponse.ContentType = responseContentType.ToString();

                    // SOAP 1.2 carries the action as a Content-Type parameter. If it is missing,
                    // the indexer returns null, no branch matches, and the request takes the
                    // not-supported path.
                    string soapAction = ct.Parameters["action"];

                    // The body is read in full before dispatch so it can be both logged and
                    // deserialized.
                    string requestXml = SoapHelper.GetRequestXml(httpRequest.InputStream);

                    LogRequest(requestXml, soapAction, httpRequest);

                    // Access classes differ by action: PRE_AUTH for date/time, service lists and
                    // capabilities; READ_SYSTEM for device and network settings; READ_MEDIA for
                    // profiles, sources and stream URIs.
                    if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetSystemDateAndTime")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetSystemDateAndTimeRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.PRE_AUTH, httpListenerContext, auth)) // проверка учётных данных
                        {
                            var response = _deviceService.GetSystemDateAndTime(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetServices")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetServicesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.PRE_AUTH, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetServices(request);

                            (var hostAddress, var hostPort) = GetHostAddressAndPort(httpRequest);

                            var hostBuilder = new StringBuilder();
                            hostBuilder.AppendFormat("http://{0}:{1}", hostAddress, hostPort);
                            var host = hostBuilder.ToString();

                            // Services whose namespace is not one of these three keep the XAddr
                            // the device service set.
                            foreach (var srv in response.Service)
                            {
                                if (srv.Namespace == "http://www.onvif.org/ver10/device/wsdl")
                                {
                                    srv.XAddr = host + OnvifDeviceService.DeviceServicePath;
                                }
                                else if (srv.Namespace == "http://www.onvif.org/ver10/media/wsdl")
                                {
                                    srv.XAddr = host + OnvifDeviceService.MediaServicePath;
                                }
                                else if (srv.Namespace == "http://www.onvif.org/ver20/media/wsdl")
                                {
                                    srv.XAddr = host + OnvifDeviceService.Media2ServicePath;
                                }
                            }

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetCapabilities")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetCapabilitiesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.PRE_AUTH, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetCapabilities(request);

                            (var hostAddress, var hostPort) = GetHostAddressAndPort(httpRequest);

                            var hostBuilder = new StringBuilder();
                            hostBuilder.AppendFormat("http://{0}:{1}", hostAddress, hostPort);
                            var host = hostBuilder.ToString();

                            // A null Device or Media section is left null. The Media capability's
                            // XAddr is set to Media2ServicePath.
                            if (response.Capabilities.Device != null)
                            {
                                response.Capabilities.Device.XAddr = host + OnvifDeviceService.DeviceServicePath;
                            }

                            if (response.Capabilities.Media != null)
                            {
                                response.Capabilities.Media.XAddr = host + OnvifDeviceService.Media2ServicePath;
                            }

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetServiceCapabilities")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetServiceCapabilitiesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.PRE_AUTH, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetServiceCapabilities(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetDeviceInformation")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetDeviceInformationRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetDeviceInformation(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetDNS")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetDNSRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetDNS(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetNetworkDefaultGateway")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetNetworkDefaultGatewayRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetNetworkDefaultGateway(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetNetworkProtocols")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetNetworkProtocolsRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetNetworkProtocols(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetDiscoveryMode")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetDiscoveryModeRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetDiscoveryMode(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetHostname")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetHostnameRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetHostname(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/device/wsdl/GetNTP")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<DeviceManagement.GetNTPRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_SYSTEM, httpListenerContext, auth))
                        {
                            var response = _deviceService.GetNTP(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetServiceCapabilities")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetServiceCapabilitiesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.PRE_AUTH, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetServiceCapabilities(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetProfiles")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetProfilesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetProfiles(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetProfile")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetProfileRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetProfile(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetVideoSources")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetVideoSourcesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetVideoSources(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetAudioSources")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetAudioSourcesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetAudioSources(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetStreamUri")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetStreamUriRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetStreamUri(request);

                            (var hostAddress, var hostPort) = GetHostAddressAndPort(httpRequest);

                            var uriBuilder = new StringBuilder();
                            uriBuilder.AppendFormat("rtsp://{0}:{1}{2}", hostAddress, hostPort, response.MediaUri.Uri);
                            response.MediaUri.Uri = uriBuilder.ToString();
                            
                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver10/media/wsdl/GetVideoSourceConfiguration")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media.GetVideoSourceConfigurationRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _mediaService.GetVideoSourceConfiguration(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver20/media/wsdl/GetServiceCapabilities")
                    {
                        (_, var auth) = SoapHelper.DeserializeXml<string>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.PRE_AUTH, httpListenerContext, auth))
                        {
                            var response = _media2Service.GetServiceCapabilities();

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver20/media/wsdl/GetProfiles")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media2.GetProfilesRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _media2Service.GetProfiles(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver20/media/wsdl/GetVideoEncoderConfigurationOptions")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media2.GetVideoEncoderConfigurationOptionsRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _media2Service.GetVideoEncoderConfigurationOptions(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver20/media/wsdl/GetVideoSourceConfigurations")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media2.GetVideoSourceConfigurationsRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _media2Service.GetVideoSourceConfigurations(request);

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else if (soapAction == "http://www.onvif.org/ver20/media/wsdl/GetStreamUri")
                    {
                        (var request, var auth) = SoapHelper.DeserializeXml<Media2.GetStreamUriRequest>(requestXml, _messageVersion);
                        if (_auth.Authenticate(EAccessClass.READ_MEDIA, httpListenerContext, auth))
                        {
                            var response = _media2Service.GetStreamUri(request);

                            (var hostAddress, var hostPort) = GetHostAddressAndPort(httpRequest);

                            var uriBuilder = new StringBuilder();
                            // Same rewrite as the ver10 GetStreamUri branch, except that the
                            // Media2 reply holds Uri directly instead of inside MediaUri.
                            uriBuilder.AppendFormat("rtsp://{0}:{1}{2}", hostAddress, hostPort, response.Uri);
                            response.Uri = uriBuilder.ToString();

                            WriteResponseBody(response, httpResponse);
                        }
                    }
                    else
                    {
                        // soapAction may be null here when the Content-Type had no action
                        // parameter.
                        Logger.Warn(() => $"Action \"{soapAction}\" not supported");

                        httpResponse.StatusCode = 400;
                        httpResponse.StatusDescription = "Action not supported";

                        WriteResponseNotSupportedError(httpResponse);
                    }
                }
                catch(NotImplementedException ex)
                {
                    Logger.Warn(() => ex.Message ?? "");

                    httpResponse.StatusCode = 400;
                    httpResponse.StatusDescription = "Action not supported";

                    WriteResponseNotSupportedError(httpResponse);
                }
                catch(OnvifFaultException ex)
                {
                    Logger.Warn(() => ex.Message ?? "");

                    httpResponse.StatusCode = 400;

                    // The fault is wrapped in an envelope of the same message version the request
                    // used.
                    var message = OnvifHelper.CreateFaultMessage(ex.CreateMessageFault(), _messageVersion);

                    WriteResponse(message.ToString(), httpResponse);
                }
                finally
                {
                    // Releasing here covers every exit, including the ArgumentException and other
                    // exceptions that propagate out of this method.
                    _lock.ExitReadLock();
                }
            }
        }
    }
}
