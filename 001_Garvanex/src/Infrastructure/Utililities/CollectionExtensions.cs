/*
 * Compares two non-generic lists item by item.
 */
using System.Collections;

namespace Garvanex.Infrastructure.Utililities
{
    public static class CollectionExtensions
    {
        /// <summary>
        /// Whether both lists hold the same items in the same order.
        /// </summary>
        public static bool AreEqual(this IList list, IList other)
        {
            // Two null lists count as equal here; a single null list does not.
            if (ReferenceEquals(list, other))
            {
                return true;
            }
            if (list == null || other == null || list.Count != other.Count)
            {
                return false;
            }
            for (int i = 0; i < list.Count; i++)
            {
                // object.Equals matches null items to nulls and lets each item's own Equals decide
                // the rest.
                if (!Equals(list[i], other[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }
}
