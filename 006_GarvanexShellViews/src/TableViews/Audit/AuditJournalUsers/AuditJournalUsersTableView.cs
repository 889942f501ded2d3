namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers
{
    /// <summary>
    /// Renders the audit journal table of the users.
    /// </summary>
    public class AuditJournalUsersTableView : AuditJournalTableView<AuditJournalUsersTableViewModel>
    {
    }
}
