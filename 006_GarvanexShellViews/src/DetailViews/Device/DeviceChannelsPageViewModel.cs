using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The channels page of a device: the channels the server made for the device's model, read
    /// with the device, each opened in its own editor.
    /// </summary>
    public class DeviceChannelsPageViewModel : ResourceListPageViewModelBase
    {
        private DeviceChannel _current;

        public DeviceChannelsPageViewModel()
        {
            EditChannelCommand = RegisterCommand(ExecuteEditChannelCommand, () => Current != null);
        }

        /// <summary>
        /// The channel chosen in the list; null for none.
        /// </summary>
        public DeviceChannel Current
        {
            get { return _current; }
            set
            {
                _current = value;
                UpdateState();
            }
        }

        public ICommand EditChannelCommand { get; }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.DeviceChannel);
        }

        protected override IEnumerable<IResource> GetResources(ICSObject resource, ObjectResult response)
        {
            return (response?.GetCsObjects<DeviceChannel>() ?? Enumerable.Empty<DeviceChannel>()).Where(x => x.ParentId == resource.Id);
        }

        /// <summary>
        /// Opens the chosen channel's editor; once saved, the list shows it as stored.
        /// </summary>
        private void ExecuteEditChannelCommand()
        {
            var channel = Current;
            if (Utils.EditCSObject(channel, null, null).IsApplied)
            {
                Items[Items.IndexOf(channel)] = Globals.CurrentSession.DataManager.LoadObjectEx<DeviceChannel>(channel.Id);
            }
        }
    }
}
