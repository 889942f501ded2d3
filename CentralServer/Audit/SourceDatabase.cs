namespace AuditData
{
    /// <summary>
    /// The database whose audit journal a query reads.
    /// </summary>
    public enum SourceDatabase
    {
        /// <summary>
        /// The journal the server keeps in its own database.
        /// </summary>
        CurrentDatabase,
    }
}
