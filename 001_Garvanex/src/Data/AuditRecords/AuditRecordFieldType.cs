namespace Garvanex.Data.AuditRecords
{
    /// <summary>
    /// A field (slot) of an audit record. None is a field that no slot of the record holds.
    /// </summary>
    public enum AuditRecordFieldType
    {
        None,
        UserId,
        UserName,
        ResourceId1,
        ResourceTitle1,
        ResourceId2,
        ResourceTitle2,
        Text1,
        Text2,
        Text3,
        Number1,
        Number2,
        Number3,
        Date1,
        Date2,
        Date3,
        RemoteAddress,
        ConnectionType,
        ConnectionId,
        Result,
    }
}
