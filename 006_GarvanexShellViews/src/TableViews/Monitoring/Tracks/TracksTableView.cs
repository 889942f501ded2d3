namespace Garvanex.Shell.Views.TableViews.Monitoring.Tracks
{
    /// <summary>
    /// Renders the tracks monitoring table view.
    /// </summary>
    public class TracksTableView : ResourcesTableView<TracksTableViewModel>
    {
    }
}
