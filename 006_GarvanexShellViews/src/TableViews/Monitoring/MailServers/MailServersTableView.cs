namespace Garvanex.Shell.Views.TableViews.Monitoring.MailServers
{
    /// <summary>
    /// Renders the mail servers monitoring table view.
    /// </summary>
    public class MailServersTableView : ResourcesTableView<MailServersTableViewModel>
    {
    }
}
