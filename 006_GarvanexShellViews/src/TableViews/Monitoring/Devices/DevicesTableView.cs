namespace Garvanex.Shell.Views.TableViews.Monitoring.Devices
{
    /// <summary>
    /// Renders the devices monitoring table view.
    /// </summary>
    public class DevicesTableView : ResourcesTableView<DevicesTableViewModel>
    {
    }
}
