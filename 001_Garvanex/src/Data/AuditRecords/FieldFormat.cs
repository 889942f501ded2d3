using System;

namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// The label of a field of an audit event and how its value is formatted.
    /// </summary>
    public class FieldFormat
    {
        public FieldFormat(string fieldName, FormatType formatType, Type valueType = null)
        {
            FieldName = fieldName;
            FormatType = formatType;
            ValueType = valueType;
        }

        /// <summary>
        /// The field's label.
        /// </summary>
        public string FieldName { get; }

        public FormatType FormatType { get; }

        /// <summary>
        /// The enum or object type of the value, for the formats that need one.
        /// </summary>
        public Type ValueType { get; }
    }
}
