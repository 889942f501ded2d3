using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;

namespace Garvanex.Infrastructure.Validation
{
    /// <summary>
    /// The checks that validation rules share.
    /// </summary>
    public static class ValidationHelpers
    {
        private static readonly Regex HostNameLabel = new Regex("^[A-Za-z0-9]([A-Za-z0-9-]{0,61}[A-Za-z0-9])?$", RegexOptions.Compiled);
        private static readonly Regex PhoneNumber = new Regex(@"^\+?[0-9 ()-]+$", RegexOptions.Compiled);

        /// <summary>
        /// Whether the value lies between the bounds, both included.
        /// </summary>
        public static bool IsInRange<T>(this T value, T minimum, T maximum)
            where T : IComparable<T>
        {
            return value.CompareTo(minimum) >= 0 && value.CompareTo(maximum) <= 0;
        }

        public static bool IsValidPort(this int port)
        {
            return port.IsInRange(1, 65535);
        }

        /// <summary>
        /// A host name: dot-separated labels of letters, digits and inner hyphens, at most 63
        /// characters each and 253 in all.
        /// </summary>
        public static bool IsValidHostName(this string host)
        {
            return !string.IsNullOrEmpty(host)
                   && host.Length <= 253
                   && host.TrimEnd('.').Split('.').All(label => HostNameLabel.IsMatch(label));
        }

        /// <summary>
        /// A host name or address followed by a colon and a valid port, such as "server:8080".
        /// </summary>
        public static bool IsValidHostPort(string hostPort)
        {
            var colon = hostPort?.LastIndexOf(':') ?? -1;
            if (colon <= 0)
            {
                return false;
            }
            var host = hostPort.Substring(0, colon);
            return (host.IsValidHostName() || IsValidIpAddress(host))
                   && int.TryParse(hostPort.Substring(colon + 1), out var port)
                   && port.IsValidPort();
        }

        /// <summary>
        /// A full IPv4 address in dotted form, or an IPv6 address.
        /// </summary>
        public static bool IsValidIpAddress(string address)
        {
            if (!IPAddress.TryParse(address, out var ipAddress))
            {
                return false;
            }
            return ipAddress.AddressFamily == AddressFamily.InterNetworkV6 || address.Split('.').Length == 4;
        }

        /// <summary>
        /// Digits with an optional leading plus, spaces, hyphens and brackets; 3 to 20 digits.
        /// </summary>
        public static bool IsValidPhoneNumber(string phoneNumber)
        {
            if (string.IsNullOrEmpty(phoneNumber) || !PhoneNumber.IsMatch(phoneNumber))
            {
                return false;
            }
            var digits = phoneNumber.Count(char.IsDigit);
            return digits >= 3 && digits <= 20;
        }

        /// <summary>
        /// Whether the text can be a Windows path: not blank, and none of the characters a path
        /// may not hold (a colon only as a drive letter's).
        /// </summary>
        public static bool IsValidPath(this string path)
        {
            if (string.IsNullOrWhiteSpace(path) || path.IndexOfAny(new[] { '<', '>', '"', '|', '?', '*' }) >= 0 || path.Any(char.IsControl))
            {
                return false;
            }

            var colon = path.IndexOf(':');
            return colon < 0 || colon == 1 && char.IsLetter(path[0]) && path.IndexOf(':', 2) < 0;
        }
    }
}
