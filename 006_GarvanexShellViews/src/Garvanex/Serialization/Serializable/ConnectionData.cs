using System;
using System.Xml.Serialization;
using Garvanex.Views;

namespace Garvanex.Serialization.Serializable
{
    /// <summary>
    /// A connection to a server as the login dialogs keep it: where, as whom, and how.
    /// </summary>
    [Serializable]
    public class ConnectionData
    {
        public Guid Id { get; set; } = Guid.NewGuid();

        public ConnectionType ConnectionType { get; set; }

        public string Host { get; set; }

        public string User { get; set; }

        /// <summary>
        /// Not written when the connection is saved.
        /// </summary>
        [XmlIgnore]
        public string Password { get; set; }

        public string CloudAccessToken { get; set; }

        public string ServerUid { get; set; }

        public ConnectionData Clone()
        {
            return (ConnectionData)MemberwiseClone();
        }
    }
}
