namespace Garvanex.Shell.Views.TableViews.Configuration.Servers2
{
    /// <summary>
    /// The second servers table: the servers of the installation. The navigation keeps it
    /// hidden and disabled.
    /// </summary>
    public class Servers2TableViewModel : ResourcesTableViewModel<CentralServer.Server>
    {
    }
}
