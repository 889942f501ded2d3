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
    }
}
