/*
 * Grid in which the user picks one of the server's disks, as LocalDirectoryInfo rows, for a local
 * directory. The grid has path, total and free space columns, and it is backed by a single-item
 * selector view model.
 */
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// The table of the server's disks in which a local directory's disk is picked.
    /// </summary>
    public class LocalDirectorySelectorView : GridSelectorViewBase
    {
        public LocalDirectorySelectorView()
        {
            // Declares that this view takes a single-item selector of LocalDirectoryInfo as its
            // view model.
            ViewModelType = typeof(SingleItemSelectorViewModel<LocalDirectoryInfo>);
            GridViewBinder
                .AddColumn(c => c.NewColumn<LocalDirectoryInfo, string>(GridColumnType.Text, "Path", 200, x => x.Path))
                .AddColumn(c => c.NewColumn<LocalDirectoryInfo, double>(GridColumnType.Text, "Total, GB", 80, x => x.TotalSpaceGB))
                .AddColumn(c => c.NewColumn<LocalDirectoryInfo, double>(GridColumnType.Text, "Free, GB", 80, x => x.FreeSpaceGB));
            // Single selection, so the selector gets exactly one disk.
            _gridView.SingleSelect();
        }
    }
}
