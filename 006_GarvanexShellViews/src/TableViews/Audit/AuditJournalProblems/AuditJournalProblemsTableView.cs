namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems
{
    /// <summary>
    /// Renders the audit journal table of the problems.
    /// </summary>
    public class AuditJournalProblemsTableView : AuditJournalTableView<AuditJournalProblemsTableViewModel>
    {
    }
}
