using System.Windows.Forms;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;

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
            StoragesTableView.AddStorageColumns(GridViewBinder);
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
