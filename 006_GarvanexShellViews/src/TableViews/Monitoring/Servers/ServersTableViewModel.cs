namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    /// <summary>
    /// The servers monitoring table: lists the server's servers, read-only.
    /// </summary>
    public class ServersTableViewModel : ResourcesTableViewModel<CentralServer.Server>
    {
        public ServersTableViewModel() : base(editable: false)
        {
        }
    }
}
