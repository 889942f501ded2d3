using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the servers, starting at the given one, with no "none" entry.
        /// Returns true and the picked server, as the cache holds it, when the user accepts a choice.
        /// </summary>
        public static bool SelectServerNoNone<T>(ref T server) where T : class, IResource
        {
            var id = server?.Id ?? 0;
            var servers = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Server>();
            if (!SelectResource(ref id, servers.Values, false))
            {
                return false;
            }

            server = servers[id] as T;
            return server != null;
        }
    }
}
