namespace Garvanex.Shell.Views.TableViews.Configuration.FailoverClusters
{
    /// <summary>
    /// The failover clusters table: the server's failover clusters.
    /// </summary>
    public class FailoverClustersTableViewModel : ResourcesTableViewModel<CentralServer.FailoverCluster>
    {
    }
}
