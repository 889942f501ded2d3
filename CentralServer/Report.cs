using System;
using System.Collections.Generic;
using CentralServer.Audit;

namespace CentralServer
{
    /// <summary>
    /// A report the servers compose and send.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Report)]
    public class Report : Resource
    {
        /// <summary>
        /// The audit events whose records the report covers.
        /// </summary>
        public List<EventType> AuditEvents { get; set; } = new List<EventType>();
    }
}
