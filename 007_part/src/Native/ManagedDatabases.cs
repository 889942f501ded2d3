// The managed side of the databases host that the module hands native records and handles to.
namespace VMSManagedDatabases
{
    /// <summary>One audit-log record as the managed audit database takes it (see CopyAuditLogData).</summary>
    internal class AuditRecord
    {
        public long Id { get; set; }

        public double Time { get; set; }

        public int Class { get; set; }

        public int Subclass { get; set; }

        public int Event { get; set; }

        public int Severity { get; set; }

        public int UserId { get; set; }

        public string UserName { get; set; }

        public int ResourceId1 { get; set; }

        public string ResourceTitle1 { get; set; }

        public int ResourceId2 { get; set; }

        public string ResourceTitle2 { get; set; }

        public int ServerId { get; set; }

        public string Text1 { get; set; }

        public string Text2 { get; set; }

        public string Text3 { get; set; }

        public int Number1 { get; set; }

        public int Number2 { get; set; }

        public int Number3 { get; set; }

        public double Date1 { get; set; }

        public double Date2 { get; set; }

        public double Date3 { get; set; }

        public int ConnectionId { get; set; }

        public int ConnectionType { get; set; }

        public string RemoteAddress { get; set; }

        public int Result { get; set; }
    }

    /// <summary>The video-analytics history database a native object holds through a GC handle.</summary>
    internal interface IVAHistoryDatabase
    {
    }

    /// <summary>The audit database a native object holds through a GC handle.</summary>
    internal interface IAuditDatabase
    {
    }
}

/// <summary>The managed event handler a native object holds through a GC handle.</summary>
internal class ManagedDatabaseEventHandlerWrapper
{
}
