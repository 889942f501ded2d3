namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// Renders the storages table view.
    /// </summary>
    public class StoragesTableView : ResourcesTableView<StoragesTableViewModel>
    {
    }
}
