using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick a recording configuration, or none (id 0), starting at the given
        /// one. Returns true and the picked configuration when the user accepts a choice.
        /// </summary>
        public static bool SelectRecordingConfig(ref IResource recordingConfig)
        {
            var id = recordingConfig?.Id ?? 0;
            if (!SelectResource<RecordingConfiguration>(ref id, true))
            {
                return false;
            }

            recordingConfig = id == 0
                ? new Resource { Id = 0 }
                : (IResource)Globals.CurrentSession.DataReader.GetCachedItem<RecordingConfiguration>(id, DatabaseType.Configuration);
            return true;
        }

        /// <summary>
        /// Lets the user pick one of the storages of the context's server, or none (id 0), or
        /// create one on that server. Returns true and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectServerStorageId(ref int storageId, ResourceContext context)
        {
            var serverId = context?.Server?.Id ?? 0;
            var storages = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<ServerStorage>().Values
                .Where(x => x.ServerId == serverId);
            return SelectResource<ServerStorage>(ref storageId, storages, true, context, true, Properties.Resources.Utils_SelectServerStorage_New);
        }
    }
}
