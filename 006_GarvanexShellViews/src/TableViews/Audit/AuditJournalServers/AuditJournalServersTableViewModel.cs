using CentralServer.Audit;

namespace Garvanex.Shell.Views.TableViews.Audit.AuditJournalServers
{
    /// <summary>
    /// The audit journal of the servers: every record, each under the server that wrote it.
    /// </summary>
    public class AuditJournalServersTableViewModel : AuditJournalTableViewModel
    {
        protected override bool Lists(AuditRecord record)
        {
            return record.ServerId != 0;
        }
    }
}
