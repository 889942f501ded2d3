/*
 * Defines the storages monitoring grid's columns; AddStorageColumns is public and static so
 * another view can give its storage rows the same columns.
 */
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// Renders the storages monitoring table: the storages with their state, server and space.
    /// </summary>
    public class StoragesTableView : TableView<StoragesTableItem, StoragesTableViewModel>
    {
        public StoragesTableView()
        {
            AddStorageColumns(GridViewBinder);
        }

        /// <summary>
        /// The columns of a table of storage rows, which the archive statistics table shows too.
        /// </summary>
        public static void AddStorageColumns(GridViewBinder binder)
        {
            binder
                .AddColumn(c => c.NewColumn<StoragesTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                                 .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                 .AllowHtmlDraw(UiGlobals.ImageStore16?.ImageCollection)
                                 .SetFixedWidth()
                                 .Search(false))
                .AddColumn(c => c.NewColumn<StoragesTableItem, string>(Resources.TitleColumn_Caption, 200, x => x.Title)
                                 .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<StoragesTableItem, TableItemStatus>(Resources.TableColumn_Status, 100, x => x.Status)
                                 .FormatWith(Globals.Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<StoragesTableItem, int>(Resources.ArchiveStatsTableView_ServerColumn_Caption, 150, x => x.ServerId)
                                 .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                .AddColumn(c => c.NewColumn<StoragesTableItem, string>(Resources.ArchiveStatsTableView_PathColumn_Caption, 150, x => x.Path))
                .AddColumn(c => c.NewColumn<StoragesTableItem, long?>(Resources.ArchiveStatsTableView_FreeSpaceColumn_Caption, 100, x => x.FreeSpace)
                                 .FormatWith(Globals.Formatters.BinaryBytesFormatter))
                .AddColumn(c => c.NewColumn<StoragesTableItem, long?>(Resources.ArchiveStatsTableView_TotalSpaceColumn_Caption, 100, x => x.TotalSpace)
                                 .FormatWith(Globals.Formatters.BinaryBytesFormatter))
                .AddColumn(c => c.NewColumn<StoragesTableItem, string>(Resources.ArchiveStatsTableView_InformationColumn_Caption, 200, x => x.Information));
        }
    }
}
