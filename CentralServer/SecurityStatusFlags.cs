using System;

namespace CentralServer.Serialization
{
    /// <summary>
    /// Options of a status an access control system reports for its items.
    /// </summary>
    [Flags]
    public enum SecurityStatusFlags
    {
        None = 0,

        /// <summary>The status is shown in the monitoring views.</summary>
        IsVisibleInMonitorally = 1,
    }
}
