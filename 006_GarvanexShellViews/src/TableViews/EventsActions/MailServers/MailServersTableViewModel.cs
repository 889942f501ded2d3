namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
    /// <summary>
    /// The mail servers table: the server's mail servers.
    /// </summary>
    public class MailServersTableViewModel : ResourcesTableViewModel<CentralServer.MailServer>
    {
    }
}
