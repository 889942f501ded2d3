using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// A time-series database the servers keep records in (the records of data sources among
    /// them), with how long and how often they write.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.TimeSeriesDatabase)]
    public class TimeSeriesDatabase : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.TimeSeriesDatabase; }
        }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// How many days records are kept.
        /// </summary>
        public int MaxDaysToKeep { get; set; }

        /// <summary>
        /// How often the servers write what they gathered.
        /// </summary>
        public TimeSpan WritableInterval { get; set; }

        /// <summary>
        /// The database's configuration (its schema among it) as JSON.
        /// </summary>
        public string ConfigJson { get; set; }

        /// <summary>
        /// The configuration the clients read, as JSON; the server writes it.
        /// </summary>
        public string ClientConfigJson { get; set; }

        /// <summary>
        /// The tables of the database's schema.
        /// </summary>
        public List<TimeSeriesDbTable> Tables { get; set; } = new List<TimeSeriesDbTable>();

        /// <summary>
        /// The fields of the schema's tables.
        /// </summary>
        public List<TimeSeriesDbField> Fields { get; set; } = new List<TimeSeriesDbField>();

        /// <summary>
        /// A copy with its own lists of tables and fields.
        /// </summary>
        public override object Clone()
        {
            var copy = (TimeSeriesDatabase)base.Clone();
            copy.Tables = Tables?.Select(x => x.Copy()).ToList();
            copy.Fields = Fields?.Select(x => x.Copy()).ToList();
            return copy;
        }
    }
}
