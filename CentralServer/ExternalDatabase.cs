using System;

namespace CentralServer
{
    /// <summary>
    /// An external database a server writes to (the video-analytics history).
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ExternalDatabase)]
    public class ExternalDatabase : Resource
    {
        /// <summary>
        /// What a server keeps in an external database.
        /// </summary>
        public enum ExternalDatabaseType
        {
            /// <summary>
            /// The history of the video analytics.
            /// </summary>
            VaHistory,
        }
    

        /// <summary>
        /// How the server reaches the database, as its connection set-up left it.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// How many days of records the database keeps; 0 keeps them all.
        /// </summary>
        public int MaxDaysToKeep { get; set; }

        /// <summary>
        /// How many records the database keeps at most; 0 for no limit.
        /// </summary>
        public long MaxRecordsToKeep { get; set; }

        /// <summary>
        /// Whether the server writes to the database.
        /// </summary>
        public bool IsEnabled { get; set; }
    }
}
