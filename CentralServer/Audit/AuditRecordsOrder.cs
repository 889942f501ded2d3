namespace AuditData
{
    /// <summary>
    /// The order in which an audit journal query returns its records.
    /// </summary>
    public enum AuditRecordsOrder
    {
        ByTimestampAscenging,
        ByTimestampDecreasing,
    }
}
