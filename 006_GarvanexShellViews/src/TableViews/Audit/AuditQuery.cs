using System.Threading;
using System.Threading.Tasks;
using AuditData;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.TableViews.Audit
{
    /// <summary>
    /// A query of an audit journal: the records its filter asks for, read from a database of a
    /// server.
    /// </summary>
    public class AuditQuery
    {
        public AuditRecordsFilter Filter { get; set; } = new AuditRecordsFilter();

        public SourceDatabase? Database { get; set; }

        /// <summary>
        /// The server whose journal is read.
        /// </summary>
        public int ServerId { get; set; }

        public Task<AuditRecordsResult> GetAuditRecordsResultAsync(CancellationToken cancellationToken = default)
        {
            var filter = Filter;
            return ServerHelpers.ExecuteAsync(ServerId, x => x.GetAuditRecords(filter), cancellationToken);
        }
    }
}
