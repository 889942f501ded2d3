using System.IO;
using System.Security.Cryptography;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// File hashes as lower-case hex text.
    /// </summary>
    public static class HashHelper
    {
        public static string GetSha256HashFromFile(string path)
        {
            using (var stream = File.OpenRead(path))
            using (var sha = SHA256.Create())
            {
                return ToHex(sha.ComputeHash(stream));
            }
        }

        public static string GetMd5HashFromFile(string path)
        {
            using (var stream = File.OpenRead(path))
            using (var md5 = MD5.Create())
            {
                return ToHex(md5.ComputeHash(stream));
            }
        }

        /// <summary>
        /// A hash as lower-case hex text.
        /// </summary>
        public static string ToHex(byte[] hash)
        {
            var chars = new char[hash.Length * 2];
            for (var i = 0; i < hash.Length; i++)
            {
                chars[i * 2] = "0123456789abcdef"[hash[i] >> 4];
                chars[i * 2 + 1] = "0123456789abcdef"[hash[i] & 15];
            }

            return new string(chars);
        }

        /// <summary>
        /// A hash of the values together, for a key made of several parts.
        /// </summary>
        public static int GetHashCode(params object[] values)
        {
            var hash = 17;
            foreach (var value in values)
            {
                hash = hash * 31 + (value?.GetHashCode() ?? 0);
            }

            return hash;
        }
    }
}
