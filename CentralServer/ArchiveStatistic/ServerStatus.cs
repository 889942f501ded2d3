using System;

namespace CentralServer.ArchiveStatistic
{
    /// <summary>
    /// What a server last reported of itself: which server and when.
    /// </summary>
    [Serializable]
    public class ServerStatus
    {
        public int ResourceId { get; set; }

        /// <summary>
        /// The server's time of the report, as an OLE Automation date.
        /// </summary>
        public double StatusTime { get; set; }
    }
}
