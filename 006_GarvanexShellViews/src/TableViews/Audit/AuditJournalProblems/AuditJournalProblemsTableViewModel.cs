using AuditData;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalProblems
{
    /// <summary>
    /// The audit journal's problems: the records of what failed.
    /// </summary>
    public class AuditJournalProblemsTableViewModel : AuditJournalTableViewModel
    {
        public AuditJournalProblemsTableViewModel()
            : base(AuditRecordClasses.Problems)
        {
        }
    }
}
