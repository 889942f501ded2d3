using System;

namespace CentralServer
{
    /// <summary>
    /// The connection to an OPC server whose items the server reads and writes.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.OpcClientConfig)]
    public class OpcClientConfig : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.OpcClientConfig; }
        }

        /// <summary>
        /// The server that connects to the OPC server.
        /// </summary>
        public int ServerId { get; set; }

        /// <summary>
        /// The host of the OPC server.
        /// </summary>
        public string Host { get; set; }

        /// <summary>
        /// The programmatic id of the OPC server on its host.
        /// </summary>
        public string ProgId { get; set; }

        public string User { get; set; }

        /// <summary>
        /// The password to set; null keeps the one the server holds.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Whether a password is set for the connection.
        /// </summary>
        public bool IsPasswordSet { get; set; }
    }
}
