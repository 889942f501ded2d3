namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases
{
    /// <summary>
    /// Renders the external databases table view.
    /// </summary>
    public class ExternalDatabasesTableView : ResourcesTableView<ExternalDatabasesTableViewModel>
    {
    }
}
