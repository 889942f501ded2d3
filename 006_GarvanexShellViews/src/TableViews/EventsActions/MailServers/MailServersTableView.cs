namespace Garvanex.Shell.Views.TableViews.EventsActions.MailServers
{
    /// <summary>
    /// Renders the mail servers table view.
    /// </summary>
    public class MailServersTableView : ResourcesTableView<MailServersTableViewModel>
    {
    }
}
