using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick the server an object runs on, starting at the given one. With
        /// showSqlIds each title is followed by the server's database id; with showZeroId the
        /// list begins with "none" (id 0). Returns true and the picked server when the user
        /// accepts a choice.
        /// </summary>
        public static bool SelectServerForDevice(ref IResource server, bool showSqlIds, bool showZeroId)
        {
            var id = server?.Id ?? 0;
            var servers = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Server>().Values
                .Select(x => (IResource)new Resource { Id = x.Id, Title = showSqlIds ? x.Title + " (" + x.Id + ")" : x.Title });
            if (!SelectResource(ref id, servers, showZeroId))
            {
                return false;
            }

            server = new Resource { Id = id };
            return true;
        }
    }
}
