using System;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Data
{
    /// <summary>
    /// A connection to the central server at a host, logged in as one user. It logs in when first
    /// needed (<see cref="EnsureConnection"/>) and counts the callers that hold it
    /// (<see cref="UseRef"/>).
    /// </summary>
    public class GarvanexConnection
    {
        private readonly object _lock = new object();
        private readonly string _host;
        private readonly string _user;
        private readonly string _password;
        private AdminSession _adminSession;
        private int _refCount;

        public GarvanexConnection(string host, string user, string password)
        {
            _host = host;
            _user = user;
            _password = password;
            DataManager = new DataManager(this);
        }

        public string Host
        {
            get { return _host; }
        }

        public DataManager DataManager { get; }

        /// <summary>
        /// The version of the server; read at login.
        /// </summary>
        public ServerVersionInfo ServerVersionInfo { get; private set; }

        public bool IsConnected
        {
            get { return _adminSession != null; }
        }

        /// <summary>
        /// How many callers hold the connection.
        /// </summary>
        public int RefCount
        {
            get { return _refCount; }
        }

        /// <summary>
        /// Holds the connection until the result is disposed.
        /// </summary>
        public IDisposable UseRef()
        {
            Interlocked.Increment(ref _refCount);
            return new DisposableAction(() => Interlocked.Decrement(ref _refCount));
        }

        /// <summary>
        /// Logs in unless the connection is open; a wrong user name or password throws a
        /// <see cref="CSException"/> with <see cref="Error.LoginFailed"/>.
        /// </summary>
        public void EnsureConnection()
        {
            lock (_lock)
            {
                if (_adminSession == null)
                {
                    AdminSession adminSession = AdminSession.Login(_host, _user, _password);
                    ServerVersionInfo = adminSession.GetServerVersionInfo();
                    _adminSession = adminSession;
                }
            }
        }

        public Task EnsureConnectionAsync(CancellationToken cancellationToken = default(CancellationToken))
        {
            return Task.Run(() => EnsureConnection(), cancellationToken);
        }

        public Task<bool> GetIsLocalAsync()
        {
            return DataManager.DoAsync(x => x.IsConnectedToLocalServer());
        }

        /// <summary>
        /// What a video connection to the server needs.
        /// </summary>
        public ConnectionArgs GetConnectionArgs()
        {
            return new ConnectionArgs { Host = _host, User = _user, Password = _password };
        }

        /// <summary>
        /// Logs out; <see cref="EnsureConnection"/> logs in again.
        /// </summary>
        public void Close()
        {
            lock (_lock)
            {
                _adminSession?.Logout();
                _adminSession = null;
            }
        }

        internal AdminSession GetAdminSession()
        {
            AdminSession adminSession = _adminSession;
            if (adminSession == null)
            {
                throw new CSException(Error.NotConnected);
            }

            return adminSession;
        }
    }
}
