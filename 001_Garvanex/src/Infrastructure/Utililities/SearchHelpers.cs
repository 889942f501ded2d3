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

        /// <summary>
        /// Whether the row at the index shows every search word in one of its searchable texts,
        /// as the reader reads them; a row is shown when there is no reader.
        /// </summary>
        public static bool CalculateVisibility(IRowReader rowReader, int index, string[] searchStrings)
        {
            if (rowReader == null)
            {
                return true;
            }

            var row = rowReader.ReadRow(index);
            var texts = Enumerable.Range(0, row.Count).Select(row.ReadSearchableText).ToList();
            return GetIsVisibleAll(texts, searchStrings);
        }
    }
}
