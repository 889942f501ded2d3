/*
 * Lets the user choose which device channels an ONVIF server exposes. The candidates are every
 * DeviceChannel in the current session's cache, and the starting selection is the server's
 * Channels id list. Save replaces that list with the ids of SelectedItems, in their order.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    /// <summary>
    /// The channels an ONVIF server gives to other systems, picked from all channels.
    /// </summary>
    public class OnvifServerChannelsViewModel : ResourceSelectorViewModel
    {
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.OnvifServer)resource).Channels = SelectedItems.Select(x => x.Id).ToList();
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<DeviceChannel>().Values;
        }

        protected override IEnumerable<int> GetSelectedIds()
        {
            return ((CentralServer.OnvifServer)Resource).Channels;
        }
    }
}
