using System;
using System.Collections.Generic;
using System.Drawing;

namespace CentralServer
{
    /// <summary>
    /// How long and how many bookmarks the servers keep, and the colour of each severity. Part of
    /// <see cref="Policies"/>.
    /// </summary>
    [Serializable]
    public class ServerBookmarkPolicy
    {
        /// <summary>
        /// The fewest bookmarks a server may be set to keep.
        /// </summary>
        public const int LimitMinRecordsToHold = 0;

        /// <summary>
        /// The most bookmarks a server can be set to keep; the server sets it.
        /// </summary>
        public int LimitMaxRecordsToHold { get; set; }

        public int MaxDaysToHold { get; set; }

        public int MaxRecordsToHold { get; set; }

        public Dictionary<Severity, Color> SeverityColors { get; set; } = new Dictionary<Severity, Color>();
    }
}
