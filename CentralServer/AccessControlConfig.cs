using System;

namespace CentralServer
{
    /// <summary>
    /// The connection to an access control system whose doors, zones and outputs the server uses.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.AccessControlConfig)]
    public class AccessControlConfig : Resource, IParameterized
    {
        public override ResourceType Type
        {
            get { return ResourceType.AccessControlSystem; }
        }

        public AccessControlTypes AccessControlType { get; set; }

        public bool IsEnabled { get; set; }

        /// <summary>
        /// The server that keeps the connection to the system.
        /// </summary>
        public int ServerId { get; set; }

        public string Host { get; set; }

        public int Port { get; set; }

        public string User { get; set; }

        /// <summary>
        /// The password to set; null keeps the one the server holds. The server hands it out as null.
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// Whether the server holds a password for the system.
        /// </summary>
        public bool IsPasswordSet { get; set; }

        /// <summary>
        /// Whether the doors of the system's items are shown merged with their readers.
        /// </summary>
        public bool MergeDoors { get; set; }

        /// <summary>
        /// The type's own settings (see <see cref="ParameterHelper"/>).
        /// </summary>
        public string Parameters { get; set; }

        /// <summary>
        /// The system's items, statuses and actions as last read and configured (XML of
        /// <see cref="Data.SecurityDefinitions"/>); null until the server has read them.
        /// </summary>
        public string Definitions { get; set; }
    }
}
