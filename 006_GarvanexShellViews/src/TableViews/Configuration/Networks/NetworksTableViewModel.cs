namespace Garvanex.Shell.Views.TableViews.Configuration.Networks
{
    /// <summary>
    /// The networks table: the server's networks.
    /// </summary>
    public class NetworksTableViewModel : ResourcesTableViewModel<CentralServer.Network>
    {
    }
}
