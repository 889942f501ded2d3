namespace Garvanex.Shell.Views.TableViews.Monitoring.MailServers
{
    /// <summary>
    /// The mail servers monitoring table: lists the server's mail servers, read-only.
    /// </summary>
    public class MailServersTableViewModel : ResourcesTableViewModel<CentralServer.MailServer>
    {
        public MailServersTableViewModel() : base(editable: false)
        {
        }
    }
}
