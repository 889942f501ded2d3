using System;

namespace CentralServer.Audit
{
    /// <summary>
    /// One record of a server's audit journal: when it was written, by which server, for which
    /// user, and the result of what was done (0 when it succeeded).
    /// </summary>
    [Serializable]
    public class AuditRecord
    {
        public long Id { get; set; }

        /// <summary>
        /// The server's time of the record, as an OLE Automation date.
        /// </summary>
        public double Timestamp { get; set; }

        /// <summary>
        /// The server that wrote the record.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The user the record is about; 0 when none is known.
        /// </summary>
        public int UserId { get; set; }

        /// <summary>
        /// The user name as it was given, also when no user has it.
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// The server's error code of what was done; 0 when it succeeded.
        /// </summary>
        public int Result { get; set; }

        /// <summary>
        /// The event the record was written for.
        /// </summary>
        public EventType EventId { get; set; }

        // The generic slots: what each holds depends on the event (see the client's audit layouts).
        public int ResourceId1 { get; set; }

        public string ResourceTitle1 { get; set; }

        public int ResourceId2 { get; set; }

        public string ResourceTitle2 { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public int Number1 { get; set; }

        public int Number2 { get; set; }

        public int Number3 { get; set; }

        /// <summary>
        /// Times as OLE Automation dates, or spans in days where the event says so.
        /// </summary>
        public double Date1 { get; set; }

        public double Date2 { get; set; }

        public double Date3 { get; set; }

        public string RemoteAddress { get; set; }

        public int ConnectionType { get; set; }

        public int ConnectionId { get; set; }
    }
}
