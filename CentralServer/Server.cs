using System;

namespace CentralServer
{
    /// <summary>
    /// The roles of a server; a server can hold several.
    /// </summary>
    [Flags]
    public enum ServerRoles
    {
        None = 0,
        /// <summary>
        /// A recording server.
        /// </summary>
        Local = 1,
        /// <summary>
        /// The central server that holds the configuration.
        /// </summary>
        CentralServer = 2,
        /// <summary>
        /// A standby node of a failover cluster.
        /// </summary>
        FailoverNode = 4,
        /// <summary>
        /// Mirrors another server's recordings.
        /// </summary>
        Mirroring = 8,
        Full = Local | CentralServer | FailoverNode | Mirroring,
    }

    /// <summary>
    /// A server of the installation.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Server)]
    public class Server : Resource
    {
        /// <summary>
        /// Where the server takes its clock from.
        /// </summary>
        public enum NtpMode
        {
            Disabled = 0,
            /// <summary>
            /// From the server it is attached to.
            /// </summary>
            FromParent = 1,
            /// <summary>
            /// From the NTP server the server itself is set to use.
            /// </summary>
            FromServer = 2,
            /// <summary>
            /// From <see cref="NtpServer"/>.
            /// </summary>
            Custom = 3,
        }

        public override ResourceType Type
        {
            get { return ResourceType.Server; }
        }

        /// <summary>
        /// A unique key the server is registered under.
        /// </summary>
        public string Key { get; set; }

        public ServerRoles Roles { get; set; }

        public int VAHistoryDatabaseId { get; set; }

        public int FailoverClusterId { get; set; }

        public int FailoverServerId { get; set; }

        /// <summary>
        /// In milliseconds.
        /// </summary>
        public int FailoverTimeout { get; set; }

        /// <summary>
        /// In milliseconds.
        /// </summary>
        public int FailoverSafeLoadTimeout { get; set; }

        /// <summary>
        /// In milliseconds.
        /// </summary>
        public int FailoverRecoveryTimeout { get; set; }

        public bool FailoverAutoRecovery { get; set; }

        public NtpMode NtpServerMode { get; set; }

        public string NtpServer { get; set; }

        public TimeSpan NtpServerUpdateInterval { get; set; }

        public bool IsCentral()
        {
            return (Roles & ServerRoles.CentralServer) != 0;
        }

        public bool IsFailoverNode()
        {
            return (Roles & ServerRoles.FailoverNode) != 0;
        }

        /// <summary>
        /// The address the server is reached under in its own network.
        /// </summary>
        public string ServerIp { get; set; }

        /// <summary>
        /// The port of the server's video-management protocol in its own network.
        /// </summary>
        public int ServerVmsPort { get; set; }

        /// <summary>
        /// The port of the server's web interface in its own network.
        /// </summary>
        public int ServerHttpPort { get; set; }

        /// <summary>
        /// The address the server is reached under from the internet.
        /// </summary>
        public string InternetIp { get; set; }

        /// <summary>
        /// The port of the server's video-management protocol from the internet.
        /// </summary>
        public int InternetVmsPort { get; set; }

        /// <summary>
        /// The port of the server's web interface from the internet.
        /// </summary>
        public int InternetHttpPort { get; set; }

        /// <summary>
        /// How the server synchronises with the central server; chosen while the server is new.
        /// </summary>
        public ServerSyncMode SyncMode { get; set; }

        /// <summary>
        /// The address (host, or host:port) the server is reached under; the server fills it in
        /// when asked for a server with its connection.
        /// </summary>
        public string Host { get; set; }
    }
}
