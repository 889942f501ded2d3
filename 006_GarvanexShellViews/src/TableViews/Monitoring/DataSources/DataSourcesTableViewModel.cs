namespace Garvanex.Shell.Views.TableViews.Monitoring.DataSources
{
    /// <summary>
    /// The data sources monitoring table: lists the server's data sources, read-only.
    /// </summary>
    public class DataSourcesTableViewModel : ResourcesTableViewModel<CentralServer.DataSource>
    {
        public DataSourcesTableViewModel() : base(editable: false)
        {
        }
    }
}
