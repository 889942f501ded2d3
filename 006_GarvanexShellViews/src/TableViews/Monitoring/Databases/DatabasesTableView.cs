namespace Garvanex.Shell.Views.TableViews.Monitoring.Databases
{
    /// <summary>
    /// Renders the databases monitoring table view.
    /// </summary>
    public class DatabasesTableView : ResourcesTableView<DatabasesTableViewModel>
    {
    }
}
