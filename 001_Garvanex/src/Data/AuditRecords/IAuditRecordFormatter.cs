using System.Collections.Generic;
using CentralServer.Audit;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// Turns an audit record into labelled texts, one per field its event shows.
    /// </summary>
    public interface IAuditRecordFormatter
    {
        IDictionary<AuditRecordFieldType, string> FormatNames(AuditRecord auditRecord);

        IDictionary<AuditRecordFieldType, string> FormatValues(AuditRecord auditRecord, IFormatterHelper helper);
    }
}
