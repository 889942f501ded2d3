/*
 * Checks the username token of each request against a replaceable table of user names and
 * passwords, and on refusal writes the fault response itself. Authenticate is the entry point and
 * calls IsValid, which looks the user up and then compares either the plain password or the
 * recomputed digest. SetUsers swaps the table that later checks read.
 */
using System;
using System.Net;
using System.Security.Cryptography;
using System.ServiceModel.Channels;
using System.Text;

namespace OnvifServer
{
    /// <summary>
    /// Checks the WS-Security UsernameToken of a request: a PasswordDigest
    /// (Base64(SHA1(nonce + created + password))) or a plain PasswordText. A refused request is
    /// answered with HTTP 400 and the ter:NotAuthorized fault.
    /// </summary>
    internal class WSSAuthManager
    {
        private const string PasswordDigestType = "http://docs.oasis-open.org/wss/2004/01/oasis-200401-wss-username-token-profile-1.0#PasswordDigest";

        private readonly MessageVersion _messageVersion;
        /// <summary>
        /// The manager starts over an empty dictionary, so until SetUsers is called no user name is
        /// expected to be found.
        /// </summary>
        private Users _users = new Users(new System.Collections.Generic.Dictionary<string, string>());

        public WSSAuthManager(MessageVersion messageVersion)
        {
            _messageVersion = messageVersion;
        }

        public void SetUsers(Users users)
        {
            // Only the reference is replaced, and checks made after this call use the new table.
            _users = users;
        }

        public bool Authenticate(Security security, HttpListenerResponse response)
        {
            if (IsValid(security.UsernameToken))
            {
                return true;
            }

            response.StatusCode = 400;
            var fault = OnvifFaultException.CreateFault(true, "Sender not Authorized", "NotAuthorized");
            var body = Encoding.UTF8.GetBytes(SoapHelper.WriteMessage(OnvifHelper.CreateFaultMessage(fault, _messageVersion)));
            // ContentLength64 is set before the body is written, because HttpListenerResponse
            // refuses to change it once output has started.
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            return false;
        }

        private bool IsValid(UsernameToken token)
        {
            // A missing token, a missing Password element or an unknown user name all refuse
            // before any hashing is done.
            if (token?.Password == null || !_users.TryGetPassword(token.Username, out var password))
            {
                return false;
            }

            // Any Type other than the digest URI, including a missing Type, falls back to an
            // exact, case-sensitive plain-text comparison.
            if (token.Password.Type != PasswordDigestType)
            {
                return token.Password.Value == password;
            }

            try
            {
                // A missing Nonce or Created becomes an empty byte array. For example, a 16-byte
                // nonce, a 20-byte Created and an 8-byte password make a 44-byte input, whose
                // 20-byte SHA-1 hash is 28 Base64 characters.
                var nonce = Convert.FromBase64String(token.Nonce ?? "");
                var created = Encoding.UTF8.GetBytes(token.Created ?? "");
                var secret = Encoding.UTF8.GetBytes(password);
                var input = new byte[nonce.Length + created.Length + secret.Length];
                nonce.CopyTo(input, 0);
                created.CopyTo(input, nonce.Length);
                secret.CopyTo(input, nonce.Length + created.Length);
                using (var sha1 = SHA1.Create())
                {
                    return Convert.ToBase64String(sha1.ComputeHash(input)) == token.Password.Value;
                }
            }
            catch (FormatException)
            {
                // A Nonce that is not valid Base64 refuses the request instead of letting the
                // exception reach Authenticate.
                return false;
            }
        }
    }
}
