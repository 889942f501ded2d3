using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Rows of the pickers of event and action types.
    /// </summary>
    public static class EventActionTreeUtils
    {
        /// <summary>
        /// A row per type value, showing its display name, grouped by the category its
        /// <see cref="ItemCategoryAttribute"/> names; values without one go under otherCategoryText.
        /// </summary>
        public static IList<CategorizedItemGridItem> GetItemDescriptionGridItems<TItem, TCategory>(IEnumerable<TItem> items, ImageType imageType, string otherCategoryText)
            where TItem : struct, Enum
            where TCategory : struct, Enum
        {
            return items.Select(x =>
            {
                var category = typeof(TItem).GetField(x.ToString())?.GetCustomAttribute<ItemCategoryAttribute>()?.Category as TCategory?;
                return new CategorizedItemGridItem(x, x.GetEnumDisplayName(), imageType, category, category?.GetEnumDisplayName() ?? otherCategoryText);
            }).ToList();
        }
    }
}
