using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Matching of a row's texts against the words typed in a search box.
    /// </summary>
    public static class SearchHelpers
    {
        /// <summary>
        /// Whether every search word occurs, ignoring case, in at least one of the texts.
        /// </summary>
        public static bool GetIsVisibleAll(IEnumerable<string> texts, string[] searchStrings)
        {
            return searchStrings.All(word => texts.Any(text => text != null
                && text.IndexOf(word, StringComparison.CurrentCultureIgnoreCase) >= 0));
        }
    }
}
