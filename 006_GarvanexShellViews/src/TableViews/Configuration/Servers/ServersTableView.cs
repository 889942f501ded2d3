namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
    /// <summary>
    /// Renders the servers table view.
    /// </summary>
    public class ServersTableView : ResourcesTableView<ServersTableViewModel>
    {
    }
}
