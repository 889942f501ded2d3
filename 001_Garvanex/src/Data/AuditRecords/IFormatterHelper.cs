namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// Turns the field values of audit records into text for the audit record formatter; the
    /// shell gives its own. Its members come with the audit part.
    /// </summary>
    public interface IFormatterHelper
    {
    }
}
