namespace Garvanex.Shell.Views.TableViews.Configuration.Servers
{
    /// <summary>
    /// The servers table: the servers of the installation.
    /// </summary>
    public class ServersTableViewModel : ResourcesTableViewModel<CentralServer.Server>
    {
    }
}
