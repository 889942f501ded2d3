using System;
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Extensions
{
    /// <summary>
    /// Turns lists of values into lists of lookup entries.
    /// </summary>
    public static class LookupEntryExtensions
    {
        /// <summary>
        /// An entry per item, with the key and the text the selectors give.
        /// </summary>
        public static List<ILookupEntry> ToLookupEntryList<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector, Func<T, string> textSelector)
        {
            return items.Select(x => (ILookupEntry)new LookupEntry<TKey>(keySelector(x), textSelector(x))).ToList();
        }

        /// <summary>
        /// An entry per value, shown as the formatter writes it.
        /// </summary>
        public static List<ILookupEntry> ToLookupEntryList<T>(this IEnumerable<T> items, IFormatter formatter)
        {
            return items.ToLookupEntryList(x => x, x => formatter.Format(null, x, null));
        }

        /// <summary>
        /// Entries for the list's items, with the key the selector gives and the text the
        /// formatter writes, kept in step with the list: a change of the list refills them.
        /// </summary>
        public static System.ComponentModel.BindingList<ILookupEntry> ToLookupEntryList<T, TKey>(this System.ComponentModel.BindingList<T> items, Func<T, TKey> keySelector, IFormatter formatter)
        {
            var entries = new System.ComponentModel.BindingList<ILookupEntry>();
            Action fill = () => entries.Reset(items.Select(item => (ILookupEntry)new LookupEntry<TKey>(keySelector(item), formatter.Format(null, item, null))));
            fill();
            items.ListChanged += (sender, e) => fill();
            return entries;
        }
    }
}
