/*
 * Decides whether an ONVIF request may proceed, combining HTTP Digest and WS-Security checks
 * against one shared user list. Anonymous access classes pass at once. A Digest header that fails
 * verification gets a fresh 401 challenge, marked stale when the manager reports it. Without a
 * WS-Security header, a request passes only if its Digest header verified; otherwise it is
 * challenged. When a WS-Security header is present, the WS-Security manager decides.
 */
using System.Net;
using OnvifServer.Digest;

namespace OnvifServer;

internal class AccessControl
{
    public AccessControl(DigestAuthenticationManager digestAuthManager, WSSAuthManager WSSAuth)
    {
        _digestAuthManager = digestAuthManager;
        _WSSAuthManager = WSSAuth;
    }

    public void SetUsers(System.Collections.Generic.Dictionary<string, string> users)
    {
        // Both managers receive the same Users object, so they check the same credentials.
        var usersObj = new Users(users);
        _WSSAuthManager.SetUsers(usersObj);
        _digestAuthManager.SetUsers(usersObj);
    }

    private void DigestChallange(HttpListenerResponse response, string digestAuthHeaderValue)
    {
        // The response itself is closed by the listener loop after handling.
        response.StatusCode = 401;
        response.AddHeader("WWW-Authenticate", digestAuthHeaderValue);
    }

    public bool Authenticate(EAccessClass accessClass, HttpListenerContext httpListenerContext,
        Security envelopeSecurity)
    {
        if (accessClass == EAccessClass.anonymous)
        {
            return true;
        }

        var request = httpListenerContext.Request;
        // The client address is passed when a challenge is created.
        var remoteEndpoint = request.RemoteEndPoint.Address.ToString();

        var digestAuthHeader = _digestAuthManager.FindDigestHeaderValue(request.Headers as WebHeaderCollection);

        // while waiting for challqnge response client sends request again
        if (digestAuthHeader != null)
            // check if correct authorization data has been submitted
            if (!_digestAuthManager.AuthenticateRequest(request.HttpMethod, digestAuthHeader, out var isStale))
            {
                var nextChallange = _digestAuthManager.NewDigestChallange(remoteEndpoint);
                if (isStale)
                {
                    nextChallange.Stale = true;
                }

                DigestChallange(httpListenerContext.Response, nextChallange.GenerateHeaderString());
                return false;
            }

        // Reaching this point means any Digest header present was accepted.
        if (envelopeSecurity == null)
        {
            // this should happen after challange response has been send
            if (digestAuthHeader != null)
            {
                return true;
            }

            var nextChallange = _digestAuthManager.NewDigestChallange(remoteEndpoint);
            DigestChallange(httpListenerContext.Response, nextChallange.GenerateHeaderString());
            return false;
        }

        // With a WS-Security header, the result depends only on this check, even if a Digest
        // header also verified.
        return _WSSAuthManager.Authenticate(envelopeSecurity, httpListenerContext.Response);
    }

    private DigestAuthenticationManager _digestAuthManager;
    private WSSAuthManager _WSSAuthManager;
}
