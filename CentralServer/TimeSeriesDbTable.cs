using System;

namespace CentralServer
{
    /// <summary>
    /// A table of a time-series database's schema.
    /// </summary>
    [Serializable]
    public class TimeSeriesDbTable
    {
        /// <summary>
        /// The table's name, which its fields refer to (such as Record or RecordDetail).
        /// </summary>
        public string TableName { get; set; }

        public string DisplayName { get; set; }

        /// <summary>
        /// The table's name in the database.
        /// </summary>
        public string TableAlias { get; set; }

        public TimeSeriesDbTable Copy()
        {
            return (TimeSeriesDbTable)MemberwiseClone();
        }
    }
}
