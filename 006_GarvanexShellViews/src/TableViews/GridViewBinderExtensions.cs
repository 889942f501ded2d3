/*
 * Adds the two columns every resource table starts with to a grid binder: an icon column and a
 * title column.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews
{
    public static class GridViewBinderExtensions
    {
        /// <summary>
        /// Adds the columns every resource table starts with: the resource's icon and its title.
        /// </summary>
        public static GridViewBinder AddResourceColumns<T>(this GridViewBinder binder) where T : ResourceTableItem
        {
            // The icon column is 30 wide, fixed in width and excluded from search and sorting, and
            // is drawn as HTML from the 16-pixel image store. The title column sorts by display
            // text using the default string comparer. The binder is returned so callers can keep
            // chaining columns.
            return binder
                .AddColumn(c => c.NewColumn<T, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                                 .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                 .AllowHtmlDraw(UiGlobals.ImageStore16?.ImageCollection)
                                 .SetFixedWidth()
                                 .Search(false)
                                 .Sort(false))
                .AddColumn(c => c.NewColumn<T, string>(Properties.Resources.TitleColumn_Caption, 200, x => x.Title)
                                 .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
        }
    }
}
