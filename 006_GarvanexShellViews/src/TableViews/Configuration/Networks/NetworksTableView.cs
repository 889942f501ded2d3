namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
    /// <summary>
    /// Renders the networks table view.
    /// </summary>
    public class NetworksTableView : ResourcesTableView<NetworksTableViewModel>
    {
    }
}
