using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Builds the list a lookup shows from any items.
    /// </summary>
    public static class LookupEntryListExtensions
    {
        /// <summary>
        /// One entry per item, its key and text taken from the item.
        /// </summary>
        public static List<ILookupEntry> ToLookupEntryList<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector, Func<T, string> textSelector)
        {
            return items.Select(x => (ILookupEntry)new LookupEntry<TKey>(keySelector(x), textSelector(x))).ToList();
        }
    }
}
