using AuditData;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalUsers
{
    /// <summary>
    /// The audit journal of the users: the records about a user of the server.
    /// </summary>
    public class AuditJournalUsersTableViewModel : AuditJournalTableViewModel
    {
        public AuditJournalUsersTableViewModel()
            : base(AuditRecordClasses.Users)
        {
        }
    }
}
