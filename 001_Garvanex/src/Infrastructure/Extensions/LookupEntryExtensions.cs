using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Extensions
{
    /// <summary>
    /// One entry of a lookup: the value it stores (Key) and the text it shows (Text), the members
    /// a lookup formatted by LookupHelpers.FormatForLookupEntry reads.
    /// </summary>
    public class LookupEntry<T> : ILookupEntry
    {
        public LookupEntry(T key, string text)
        {
            Key = key;
            Text = text;
        }

        public T Key { get; }

        public string Text { get; }

        object ILookupEntry.Key => Key;

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// Turns lists of values into lists of lookup entries.
    /// </summary>
    public static class LookupEntryExtensions
    {
        /// <summary>
        /// An entry per item, with the key and the text the selectors give.
        /// </summary>
        public static List<LookupEntry<TKey>> ToLookupEntryList<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector, Func<T, string> textSelector)
        {
            return items.Select(x => new LookupEntry<TKey>(keySelector(x), textSelector(x))).ToList();
        }

        /// <summary>
        /// An entry per value, shown as the formatter writes it.
        /// </summary>
        public static List<LookupEntry<T>> ToLookupEntryList<T>(this IEnumerable<T> items, IFormatter formatter)
        {
            return items.ToLookupEntryList(x => x, x => formatter.Format(null, x, null));
        }
    }
}
