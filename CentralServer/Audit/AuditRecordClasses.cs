namespace AuditData
{
    /// <summary>
    /// The classes of audit records an audit journal lists, as an audit query names them.
    /// </summary>
    public static class AuditRecordClasses
    {
        /// <summary>
        /// The records a server wrote.
        /// </summary>
        public const int Servers = 1;

        /// <summary>
        /// The records of what failed.
        /// </summary>
        public const int Problems = 2;

        /// <summary>
        /// The records about a user of the server.
        /// </summary>
        public const int Users = 3;
    }
}
