using CentralServer.Audit;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems
{
    /// <summary>
    /// The audit journal's problems: the records of what failed.
    /// </summary>
    public class AuditJournalProblemsTableViewModel : AuditJournalTableViewModel
    {
        protected override bool Lists(AuditRecord record)
        {
            return record.Result != 0;
        }
    }
}
