namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    /// <summary>
    /// The data sources table: the server's data sources, and the time-series databases their
    /// profiles store into.
    /// </summary>
    public class DataSourcesTableViewModel : ResourcesTableViewModel<CentralServer.DataSource>
    {
        public DataSourcesTableViewModel()
        {
            AddResourceType<CentralServer.TimeSeriesDatabase>();
        }
    }
}
