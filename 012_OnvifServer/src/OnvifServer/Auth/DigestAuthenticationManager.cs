using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;

namespace OnvifServer.Digest
{
    public enum DigestQop
    {
        /// <summary>qop="auth": the response covers the method and URI, not the body.</summary>
        Auth
    }

    public enum DigestAlgorithm
    {
        /// <summary>No algorithm parameter: MD5, as RFC 2617 takes by default.</summary>
        None
    }

    /// <summary>
    /// HTTP digest authentication (RFC 2617) against the device's users. Nonces carry their time
    /// of issue and a keyed hash, so no nonce is stored: one the device did not issue is refused,
    /// one older than <see cref="NonceLifetime"/> with a right response is "stale" (the client
    /// retries with a new nonce without asking the user).
    /// </summary>
    internal class DigestAuthenticationManager
    {
        public const string Realm = "OnvifServer";

        private readonly DigestQop _qop;
        private readonly DigestAlgorithm _algorithm;
        private readonly byte[] _nonceKey = new byte[32];
        private Users _users = new Users(new Dictionary<string, string>());

        public DigestAuthenticationManager(DigestQop qop, DigestAlgorithm algorithm)
        {
            _qop = qop;
            _algorithm = algorithm;
            using (var random = RandomNumberGenerator.Create())
            {
                random.GetBytes(_nonceKey);
            }
        }

        /// <summary>How long a nonce is accepted after it was issued.</summary>
        public TimeSpan NonceLifetime { get; set; } = TimeSpan.FromMinutes(5);

        public void SetUsers(Users users)
        {
            _users = users;
        }

        /// <summary>
        /// The parameters of the request's "Authorization: Digest ..." header, or null when it has
        /// none.
        /// </summary>
        public string FindDigestHeaderValue(WebHeaderCollection headers)
        {
            var value = headers?["Authorization"];
            const string scheme = "Digest ";
            if (value == null || !value.StartsWith(scheme, StringComparison.OrdinalIgnoreCase))
            {
                return null;
            }
            return value.Substring(scheme.Length);
        }

        public DigestChallenge NewDigestChallange(string remoteEndpoint)
        {
            return new DigestChallenge(Realm, CreateNonce(DateTime.UtcNow), _qop);
        }

        /// <summary>
        /// True when the header names a user and answers a nonce this device issued with the
        /// user's password; isStale when that answer is right but the nonce has expired.
        /// </summary>
        public bool AuthenticateRequest(string httpMethod, string digestHeaderValue, out bool isStale)
        {
            isStale = false;
            var parameters = ParseParameters(digestHeaderValue);
            if (!parameters.TryGetValue("username", out var userName) ||
                !parameters.TryGetValue("nonce", out var nonce) ||
                !parameters.TryGetValue("uri", out var uri) ||
                !parameters.TryGetValue("response", out var response) ||
                !_users.TryGetPassword(userName, out var password) ||
                !TryReadNonce(nonce, out var issued))
            {
                return false;
            }

            parameters.TryGetValue("realm", out var realm);
            var ha1 = Md5Hex(userName + ":" + realm + ":" + password);
            var ha2 = Md5Hex(httpMethod + ":" + uri);
            string expected;
            if (parameters.TryGetValue("qop", out var qop))
            {
                parameters.TryGetValue("nc", out var nc);
                parameters.TryGetValue("cnonce", out var cnonce);
                expected = Md5Hex(ha1 + ":" + nonce + ":" + nc + ":" + cnonce + ":" + qop + ":" + ha2);
            }
            else
            {
                expected = Md5Hex(ha1 + ":" + nonce + ":" + ha2);
            }

            if (realm != Realm || !string.Equals(expected, response, StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            if (DateTime.UtcNow - issued > NonceLifetime)
            {
                isStale = true;
                return false;
            }
            return true;
        }

        /// <summary>The nonce: Base64 of the issue time's ticks and their keyed hash.</summary>
        internal string CreateNonce(DateTime issuedUtc)
        {
            var ticks = BitConverter.GetBytes(issuedUtc.Ticks);
            return Convert.ToBase64String(ticks.Concat(Sign(ticks)).ToArray());
        }

        private bool TryReadNonce(string nonce, out DateTime issuedUtc)
        {
            issuedUtc = default;
            byte[] bytes;
            try
            {
                bytes = Convert.FromBase64String(nonce);
            }
            catch (FormatException)
            {
                return false;
            }

            if (bytes.Length <= 8)
            {
                return false;
            }
            var ticks = bytes.Take(8).ToArray();
            if (!Sign(ticks).SequenceEqual(bytes.Skip(8)))
            {
                return false;
            }
            issuedUtc = new DateTime(BitConverter.ToInt64(ticks, 0), DateTimeKind.Utc);
            return true;
        }

        private byte[] Sign(byte[] data)
        {
            using (var hmac = new HMACSHA256(_nonceKey))
            {
                return hmac.ComputeHash(data);
            }
        }

        private static string Md5Hex(string text)
        {
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("x2")));
            }
        }

        /// <summary>
        /// Splits name=value pairs separated by commas; values may be quoted (and hold commas).
        /// </summary>
        private static Dictionary<string, string> ParseParameters(string header)
        {
            var result = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var i = 0;
            while (i < header.Length)
            {
                while (i < header.Length && (header[i] == ' ' || header[i] == ',')) i++;
                var eq = header.IndexOf('=', i);
                if (eq < 0) break;
                var name = header.Substring(i, eq - i).Trim();
                i = eq + 1;
                string value;
                if (i < header.Length && header[i] == '"')
                {
                    var end = header.IndexOf('"', i + 1);
                    if (end < 0) end = header.Length;
                    value = header.Substring(i + 1, end - i - 1);
                    i = end + 1;
                }
                else
                {
                    var end = header.IndexOf(',', i);
                    if (end < 0) end = header.Length;
                    value = header.Substring(i, end - i).Trim();
                    i = end;
                }
                result[name] = value;
            }
            return result;
        }
    }

    /// <summary>
    /// A WWW-Authenticate digest challenge.
    /// </summary>
    internal class DigestChallenge
    {
        private readonly string _realm;
        private readonly string _nonce;
        private readonly DigestQop _qop;

        public DigestChallenge(string realm, string nonce, DigestQop qop)
        {
            _realm = realm;
            _nonce = nonce;
            _qop = qop;
        }

        /// <summary>Set when the client's answer was right but its nonce expired.</summary>
        public bool Stale { get; set; }

        public string GenerateHeaderString()
        {
            var header = $"Digest realm=\"{_realm}\", qop=\"{(_qop == DigestQop.Auth ? "auth" : "")}\", nonce=\"{_nonce}\"";
            return Stale ? header + ", stale=\"true\"" : header;
        }
    }
}
