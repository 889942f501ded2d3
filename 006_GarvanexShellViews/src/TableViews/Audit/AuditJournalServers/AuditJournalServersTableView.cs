namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers
{
    /// <summary>
    /// Renders the audit journal table of the servers.
    /// </summary>
    public class AuditJournalServersTableView : AuditJournalTableView<AuditJournalServersTableViewModel>
    {
    }
}
