using System;
using VMSTimeSeriesDatabases.Serialization;

namespace CentralServer
{
    /// <summary>
    /// A field of a table of a time-series database's schema.
    /// </summary>
    [Serializable]
    public class TimeSeriesDbField
    {
        /// <summary>
        /// The field's own id, which stays when it is renamed.
        /// </summary>
        public string Uid { get; set; }

        /// <summary>
        /// The name of the table the field belongs to.
        /// </summary>
        public string TableName { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The field's column name in the database.
        /// </summary>
        public string ColumnAlias { get; set; }

        public DataType DataType { get; set; }

        public bool IsList { get; set; }

        /// <summary>
        /// Whether the database defines the field itself (the user's fields are not system ones).
        /// </summary>
        public bool IsSystem { get; set; }

        public bool IsHidden { get; set; }

        public bool IsMapping { get; set; }

        public TimeSeriesDbField Copy()
        {
            return (TimeSeriesDbField)MemberwiseClone();
        }
    }
}
