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
    }
}
