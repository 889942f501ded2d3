namespace Garvanex.Shell.Views.TableViews.Configuration.OnvifServers
{
    /// <summary>
    /// Renders the ONVIF servers table view.
    /// </summary>
    public class OnvifServersTableView : ResourcesTableView<OnvifServersTableViewModel>
    {
    }
}
