/*
 * Builds one device. A Digest manager (qop auth, algorithm None) and a SOAP 1.2 WS-Security
 * manager feed a shared access control, the request handler uses it, and the HTTP listener
 * dispatches to that handler.
 */
using System.ServiceModel.Channels;
using OnvifServer.Digest;

namespace OnvifServer;

public class DeviceFactory
{
    public static IDevice CreateDevice(IOnvifServerManagerEventHandler onvifServerManagerEventHandler)
    {
        // The same SOAP version goes to the WS-Security manager and the request handler.
        var messageVersion = MessageVersion.Soap12;

        var digestAuthManager =
            new DigestAuthenticationManager(DigestQop.Auth, DigestAlgorithm.None);

        var WSSAuthManager = new WSSAuthManager(messageVersion);
        var accessControl = new AccessControl(digestAuthManager, WSSAuthManager);
        var clientRequestHandler = new ClientRequestHandler(accessControl, messageVersion);
        var httpListener = new HttpListener(clientRequestHandler);

        return new Device(onvifServerManagerEventHandler, clientRequestHandler, httpListener);
    }
}
