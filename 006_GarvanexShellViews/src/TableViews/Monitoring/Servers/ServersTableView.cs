namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// Renders the servers monitoring table view.
    /// </summary>
    public class ServersTableView : ResourcesTableView<ServersTableViewModel>
    {
    }
}
