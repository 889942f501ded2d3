namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    /// <summary>
    /// The data sources table: the server's data sources.
    /// </summary>
    public class DataSourcesTableViewModel : ResourcesTableViewModel<CentralServer.DataSource>
    {
    }
}
