using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Data.Localization
{
    /// <summary>
    /// Enum values as the user reads them.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// A lookup entry per value, showing the value's display name.
        /// </summary>
        public static IEnumerable<LookupEntry<T>> ToLookupEntries<T>(this IEnumerable<T> values) where T : struct, Enum
        {
            return values.Select(x => new LookupEntry<T>(x, x.GetEnumDisplayName()));
        }

        /// <summary>
        /// The value's display name, as the tables and lookups show it.
        /// </summary>
        public static string GetDisplayName(this Enum value)
        {
            return value.GetEnumDisplayName();
        }
    }
}
