using AuditData;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers
{
    /// <summary>
    /// The audit journal of the servers: every record, each under the server that wrote it.
    /// </summary>
    public class AuditJournalServersTableViewModel : AuditJournalTableViewModel
    {
        public AuditJournalServersTableViewModel()
            : base(AuditRecordClasses.Servers)
        {
        }
    }
}
