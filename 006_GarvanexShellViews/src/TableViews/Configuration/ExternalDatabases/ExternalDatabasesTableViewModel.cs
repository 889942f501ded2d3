namespace Garvanex.Shell.Views.TableViews.Configuration.ExternalDatabases
{
    /// <summary>
    /// The external databases table: the external databases the servers write to.
    /// </summary>
    public class ExternalDatabasesTableViewModel : ResourcesTableViewModel<CentralServer.ExternalDatabase>
    {
    }
}
