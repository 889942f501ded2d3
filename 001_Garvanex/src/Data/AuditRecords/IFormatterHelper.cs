using System;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// Turns the field values of audit records into text for the audit record formatter; the
    /// shell gives its own.
    /// </summary>
    public interface IFormatterHelper
    {
        /// <summary>
        /// The text of a field's value.
        /// </summary>
        /// <param name="value">The value as the record holds it (null for a field no slot holds)</param>
        /// <param name="formatType">How to format it</param>
        /// <param name="valueType">The enum or object type the format needs, else null</param>
        string FormatValue(object value, FormatType formatType, Type valueType);
    }
}
