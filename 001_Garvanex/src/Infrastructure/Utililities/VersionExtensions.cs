using System;

namespace Garvanex.Infrastructure.Utililities
{
    public static class VersionExtensions
    {
        /// <summary>
        /// The version cut to its first <paramref name="fieldCount"/> parts (2 to 4), so versions
        /// compare without their later parts.
        /// </summary>
        public static Version NewVersion(this Version version, int fieldCount)
        {
            return new Version(version.ToString(fieldCount));
        }
    }
}
