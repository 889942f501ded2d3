namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters
{
    /// <summary>
    /// Renders the failover clusters table view.
    /// </summary>
    public class FailoverClustersTableView : ResourcesTableView<FailoverClustersTableViewModel>
    {
    }
}
