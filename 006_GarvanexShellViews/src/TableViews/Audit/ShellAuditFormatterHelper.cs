namespace Garvanex.Shell.Views.TableViews.Audit
{
    using Garvanex.Data.AuditRecords;

    /// <summary>
    /// The shell's helper that turns audit field values into text; the audit tables share one.
    /// </summary>
    public class ShellAuditFormatterHelper : IFormatterHelper
    {
        public static readonly ShellAuditFormatterHelper Default = new ShellAuditFormatterHelper();
    }
}
