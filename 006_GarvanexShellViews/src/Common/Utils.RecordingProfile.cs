using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the cached recording profiles, starting at the given one; with
        /// allowNone "none" (a null profile) may be picked. Returns true when the user accepts.
        /// </summary>
        public static bool SelectRecordingProfile(ref IResource profile, bool allowNone)
        {
            var profiles = Globals.CurrentSession.DataReader.GetCache<RecordingProfile>().Values.Cast<IResource>().ToList();
            var id = profile?.Id ?? 0;
            if (!SelectResource(ref id, profiles, allowNone))
            {
                return false;
            }

            profile = profiles.FirstOrDefault(x => x.Id == id);
            return true;
        }
    }
}
