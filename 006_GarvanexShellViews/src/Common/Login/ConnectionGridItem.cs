using Garvanex.Infrastructure.Bindings;
using Garvanex.Serialization.Serializable;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// A row of the connections table and of the login's connection list: a saved connection,
    /// shown by its kind, its server and its user. Whoever edits the connection raises
    /// RaisePropertyChanged so that the lists show the change.
    /// </summary>
    public class ConnectionGridItem : ViewModel
    {
        public ConnectionGridItem(ConnectionData connectionData)
        {
            ConnectionData = connectionData;
        }

        public ConnectionData ConnectionData { get; }

        public string TypeText => ConnectionData.ConnectionType == ConnectionType.Cloud
            ? Resources.ConnectionsViewModel_Cloud_connection
            : Resources.ConnectionsViewModel_Connection;

        /// <summary>
        /// The server: the host of a direct connection, the cloud server's id of a cloud one.
        /// </summary>
        public string Server => ConnectionData.ConnectionType == ConnectionType.Cloud
            ? ConnectionData.ServerUid
            : ConnectionData.Host;

        public string User => ConnectionData.User;
    }
}
