/*
 * Holds the server's connection settings for the details page: the server's address with its VMS
 * and HTTP ports, and the same three values as reached from the internet. Each property is
 * change-tracked and raises its change through SetProperty2 under its own name. Load copies the
 * server's values through the setters, and Save copies them back unchanged; addresses are strings
 * and ports are ints.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server.OAuth
{
    /// <summary>
    /// Backs the server's connections page: the addresses and ports the server is reached under,
    /// in its own network and from the internet.
    /// </summary>
    public class ServerConnectionViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private string _serverIp;
        private int _serverVmsPort;
        private int _serverHttpPort;
        private string _internetIp;
        private int _internetVmsPort;
        private int _internetHttpPort;

        [TrackChanges]
        public string ServerIp
        {
            get { return _serverIp; }
            // The property name is passed explicitly to SetProperty2, so renaming the property
            // means updating this string as well.
            set { SetProperty2(ref _serverIp, value, "ServerIp"); }
        }

        [TrackChanges]
        public int ServerVmsPort
        {
            get { return _serverVmsPort; }
            // Ports are plain ints and are checked for no range here.
            set { SetProperty2(ref _serverVmsPort, value, "ServerVmsPort"); }
        }

        [TrackChanges]
        public int ServerHttpPort
        {
            get { return _serverHttpPort; }
            set { SetProperty2(ref _serverHttpPort, value, "ServerHttpPort"); }
        }

        [TrackChanges]
        public string InternetIp
        {
            get { return _internetIp; }
            set { SetProperty2(ref _internetIp, value, "InternetIp"); }
        }

        [TrackChanges]
        public int InternetVmsPort
        {
            get { return _internetVmsPort; }
            set { SetProperty2(ref _internetVmsPort, value, "InternetVmsPort"); }
        }

        [TrackChanges]
        public int InternetHttpPort
        {
            get { return _internetHttpPort; }
            set { SetProperty2(ref _internetHttpPort, value, "InternetHttpPort"); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var server = (CentralServer.Server)resource;
            // These assignments go through the setters and raise change notifications. The
            // ResetChanges call below then marks them as unchanged.
            ServerIp = server.ServerIp;
            ServerVmsPort = server.ServerVmsPort;
            ServerHttpPort = server.ServerHttpPort;
            InternetIp = server.InternetIp;
            InternetVmsPort = server.InternetVmsPort;
            InternetHttpPort = server.InternetHttpPort;
            // The loaded values are the baseline, not edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // The resource must be a Server; any other type makes the cast throw.
            var server = (CentralServer.Server)resource;
            server.ServerIp = ServerIp;
            server.ServerVmsPort = ServerVmsPort;
            server.ServerHttpPort = ServerHttpPort;
            server.InternetIp = InternetIp;
            server.InternetVmsPort = InternetVmsPort;
            server.InternetHttpPort = InternetHttpPort;
        }
    }
}
