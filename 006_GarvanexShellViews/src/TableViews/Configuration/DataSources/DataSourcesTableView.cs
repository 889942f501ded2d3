namespace Garvanex.Shell.Views.TableViews.Configuration.DataSources
{
    /// <summary>
    /// Renders the data sources table view.
    /// </summary>
    public class DataSourcesTableView : ResourcesTableView<DataSourcesTableViewModel>
    {
    }
}
