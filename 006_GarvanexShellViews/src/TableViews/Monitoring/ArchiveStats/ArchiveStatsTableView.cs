namespace Garvanex.Shell.Views.TableViews.Monitoring.ArchiveStats
{
    /// <summary>
    /// Renders the archive statistics monitoring table view.
    /// </summary>
    public class ArchiveStatsTableView : ResourcesTableView<ArchiveStatsTableViewModel>
    {
    }
}
