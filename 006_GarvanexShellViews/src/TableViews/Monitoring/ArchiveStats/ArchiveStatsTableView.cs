using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// Renders the archive statistics monitoring table: the storages with their state and space,
    /// and under them the current storage's archive per stream type.
    /// </summary>
    public class ArchiveStatsTableView : TableView<StoragesTableItem, ArchiveStatsTableViewModel>
    {
        private readonly ArchiveStatsEntryGridView _entries = new ArchiveStatsEntryGridView { Dock = DockStyle.Bottom, Height = 150 };

        public ArchiveStatsTableView()
        {
            GridViewBinder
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
            Controls.Add(_entries);
        }

        protected override void BindViewModel()
        {
            base.BindViewModel();
            _entries.ViewModel = TableViewModel.Entries;
        }

        protected override void UnbindViewModel()
        {
            _entries.ViewModel = null;
            base.UnbindViewModel();
        }
    }
}
