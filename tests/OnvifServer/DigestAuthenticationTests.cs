/*
 * Drives a DigestAuthenticationManager directly with hand-built digest parameters for user admin
 * with password secret. Each check reads both the result and the stale flag.
 */
using System;
using System.Collections.Generic;
using OnvifServer;
using OnvifServer.Digest;
using Xunit;

namespace Garvanex.Tests.OnvifServer
{
    /// <summary>
    /// The digest check of the device's requests (a right answer passes: see OnvifDeviceTests):
    /// an expired nonce is stale; a nonce from elsewhere or a wrong password fails.
    /// </summary>
    public class DigestAuthenticationTests
    {
        private readonly DigestAuthenticationManager _manager = new DigestAuthenticationManager(DigestQop.Auth, DigestAlgorithm.None);

        public DigestAuthenticationTests()
        {
            _manager.SetUsers(new Users(new Dictionary<string, string> { { "admin", "secret" } }));
        }

        private static string Answer(string nonce, string password)
        {
            // RFC 2617 with qop auth: MD5 over HA1 = MD5(user:realm:password), the nonce, nc,
            // cnonce, qop and HA2 = MD5(method:uri), joined by colons, for a POST to the device
            // service path.
            var response = OnvifDeviceTests.Md5(OnvifDeviceTests.Md5("admin:" + DigestAuthenticationManager.Realm + ":" + password) + ":" + nonce + ":00000001:c1:auth:" + OnvifDeviceTests.Md5("POST:/onvif/device_service"));
            return $"username=\"admin\", realm=\"{DigestAuthenticationManager.Realm}\", nonce=\"{nonce}\", uri=\"/onvif/device_service\", qop=auth, nc=00000001, cnonce=\"c1\", response=\"{response}\"";
        }

        private (bool passed, bool stale) Check(string header)
        {
            var passed = _manager.AuthenticateRequest("POST", header, out var stale);
            return (passed, stale);
        }

        [Fact]
        public void RightAnswerToAnExpiredNonceIsStale()
        {
            // Made one second past the nonce lifetime, so it has just expired.
            var expired = _manager.CreateNonce(DateTime.UtcNow - _manager.NonceLifetime - TimeSpan.FromSeconds(1));

            Assert.Equal((false, true), Check(Answer(expired, "secret")));
            // A wrong password is refused as such, not as stale.
            Assert.Equal((false, false), Check(Answer(expired, "wrong")));
        }

        [Fact]
        public void NonceOfAnotherDeviceOrWrongPasswordFails()
        {
            var other = new DigestAuthenticationManager(DigestQop.Auth, DigestAlgorithm.None);

            // A nonce made by another manager is refused outright, not as stale.
            Assert.Equal((false, false), Check(Answer(other.CreateNonce(DateTime.UtcNow), "secret")));
            Assert.Equal((false, false), Check(Answer(_manager.CreateNonce(DateTime.UtcNow), "wrong")));
        }
    }
}
