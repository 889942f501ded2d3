using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the cached users or user groups, starting at the given one;
        /// with allowNone "none" (id 0) may be picked. Returns true when the user accepts.
        /// </summary>
        public static bool SelectUserOrUserGroup(ref IResource resource, bool allowNone)
        {
            var reader = Globals.CurrentSession.DataReader;
            return SelectResource(ref resource, reader.GetCache<User>().Values.Cast<IResource>().Concat(reader.GetCache<UserGroup>().Values), allowNone);
        }

        /// <summary>
        /// Lets the user pick the object a video wall shows (a channel, layout or map) or the
        /// entry given for any object, starting at the given one. Returns true when the user
        /// accepts.
        /// </summary>
        public static bool SelectVideoWallItem(ref IResource item, IResource any)
        {
            var reader = Globals.CurrentSession.DataReader;
            var resources = new List<IResource> { any };
            resources.AddRange(reader.GetCache<DeviceChannel>().Values
                .Concat<IResource>(reader.GetCache<Layout>().Values)
                .Concat(reader.GetCache<Map>().Values)
                .OrderBy(x => x.Title));
            var id = item?.Id ?? any.Id;
            if (!SelectResource(ref id, resources))
            {
                return false;
            }

            item = resources.First(x => x.Id == id);
            return true;
        }
    }
}
