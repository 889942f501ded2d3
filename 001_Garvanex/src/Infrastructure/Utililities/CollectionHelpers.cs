using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Compares an old and a new version of a list.
    /// </summary>
    public static class CollectionHelpers
    {
        /// <summary>
        /// Splits the lists by the items' identity (idComparer) and content (updateComparer):
        /// changed gets the new versions of items in both lists whose content differs, removed the
        /// old items the new list lacks, added the new items the old list lacks, and unchanged the
        /// new versions of items that stayed as they were.
        /// </summary>
        public static void Compare<T>(IEnumerable<T> oldItems, IEnumerable<T> newItems, IEqualityComparer<T> idComparer, IEqualityComparer<T> updateComparer,
            out IList<T> changed, out IList<T> removed, out IList<T> added, out IList<T> unchanged)
        {
            var olds = oldItems.ToList();
            var news = newItems.ToList();
            changed = new List<T>();
            unchanged = new List<T>();
            added = new List<T>();
            foreach (var item in news)
            {
                var matches = olds.Where(x => idComparer.Equals(x, item)).Take(1).ToList();
                if (matches.Count == 0)
                {
                    added.Add(item);
                }
                else if (updateComparer.Equals(matches[0], item))
                {
                    unchanged.Add(item);
                }
                else
                {
                    changed.Add(item);
                }
            }

            removed = olds.Where(x => !news.Any(y => idComparer.Equals(x, y))).ToList();
        }
    }
}
