using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick the failover cluster a server belongs to, or none, starting at the
        /// given one. "None" is a placeholder resource with id 0. Returns true when the user picked
        /// another cluster than the given one.
        /// </summary>
        public static bool SelectFailoverCluster(ref IResource cluster)
        {
            var current = cluster?.Id ?? 0;
            var id = current;
            if (!SelectResource<FailoverCluster>(ref id, true) || id == current)
            {
                return false;
            }

            cluster = id == 0
                ? new DefaultResource(CSObjectTypes.Cluster, ResourceType.ClusterStation, Resources.Utils_AssignServer_Title_None, 0)
                : (IResource)Globals.CurrentSession.DataReader.GetCachedItem<FailoverCluster>(id, DatabaseType.Configuration);
            return true;
        }
    }
}
