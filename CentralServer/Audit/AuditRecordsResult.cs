using System.Collections.Generic;
using CentralServer.Audit;

namespace AuditData
{
    /// <summary>
    /// The server's answer to an audit journal query.
    /// </summary>
    public class AuditRecordsResult
    {
        public List<AuditRecord> AuditRecords { get; set; }
    }
}
