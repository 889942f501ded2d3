namespace Garvanex.Shell.Views.TableViews.Monitoring.DataSources
{
    /// <summary>
    /// Renders the data sources monitoring table view.
    /// </summary>
    public class DataSourcesTableView : ResourcesTableView<DataSourcesTableViewModel>
    {
    }
}
