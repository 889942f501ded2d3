namespace Garvanex.Shell.Views.TableViews.Configuration.Devices
{
    /// <summary>
    /// Renders the devices table view.
    /// </summary>
    public class DevicesTableView : ResourcesTableView<DevicesTableViewModel>
    {
    }
}
