using Garvanex.Infrastructure.Bindings;
using Garvanex.Serialization.Serializable;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The dialog that edits one field of a saved connection in place: the field is read from and
    /// written to ConnectionData, a new connection of the given type unless one is given.
    /// </summary>
    public abstract class ConnectionFieldViewModel : DialogViewModel
    {
        private ConnectionData _connectionData;

        protected ConnectionFieldViewModel(ConnectionType connectionType)
        {
            _connectionData = new ConnectionData { ConnectionType = connectionType };
        }

        [NotifyPropertyChanged(false)]
        public ConnectionData ConnectionData
        {
            get => _connectionData;
            set
            {
                _connectionData = value;
                Update();
            }
        }
    }
}
