using System.Collections.Generic;
using CentralServer.Audit;

namespace AuditData
{
    /// <summary>
    /// What an audit journal query asks for: the records of a period, of the listed events,
    /// servers, users, resources and record classes (an empty list asks for all), in an order and
    /// up to a number of records.
    /// </summary>
    public class AuditRecordsFilter
    {
        /// <summary>
        /// The period's start as an OLE Automation date in the server's time; 0 leaves it open.
        /// </summary>
        public double DateFrom { get; set; }

        /// <summary>
        /// The period's end as an OLE Automation date in the server's time; 0 leaves it open.
        /// </summary>
        public double DateTo { get; set; }

        public AuditRecordsOrder OrderBy { get; set; }

        public List<EventType> Events { get; set; } = new List<EventType>();

        /// <summary>
        /// The resources a record names in one of its resource slots.
        /// </summary>
        public List<int> Resources { get; set; } = new List<int>();

        /// <summary>
        /// The servers that wrote the records.
        /// </summary>
        public List<int> Servers { get; set; } = new List<int>();

        public List<int> Users { get; set; } = new List<int>();

        /// <summary>
        /// The classes of records (<see cref="AuditRecordClasses"/>) a record belongs to one of.
        /// </summary>
        public List<int> Classes { get; set; } = new List<int>();

        /// <summary>
        /// The most records answered; 0 answers all.
        /// </summary>
        public int RecordLimit { get; set; }
    }
}
