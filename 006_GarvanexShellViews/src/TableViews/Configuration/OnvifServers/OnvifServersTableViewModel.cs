namespace Garvanex.Shell.Views.TableViews.Configuration.OnvifServers
{
    /// <summary>
    /// The ONVIF servers table: the server's ONVIF servers.
    /// </summary>
    public class OnvifServersTableViewModel : ResourcesTableViewModel<CentralServer.OnvifServer>
    {
    }
}
