/*
 * Maps three of a device's AI relays, numbered 2 to 4, to channels, each by a channel id. Every
 * relay has an id property and a select command built by CreateSelectCommand, which stores the
 * picked id and calls Update. Load copies the ids from the device, then resets change tracking and
 * updates state; Save writes them back unchanged.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The AI relay page of a Panasonic device: the channel each of its AI relays 2 to 4 is mapped
    /// to (0 when the relay is not mapped).
    /// </summary>
    public class PanasonicAiRelayMappingPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// Plain ids, with 0 for an unmapped relay; nothing stops the same channel being chosen for
        /// two relays.
        /// </summary>
        private int _channelId2;
        private int _channelId3;
        private int _channelId4;

        public PanasonicAiRelayMappingPageViewModel()
        {
            // Each command is tied to one relay's getter and setter, so a pick only ever changes
            // that relay's id.
            SelectChannelId2Command = CreateSelectCommand(() => ChannelId2, x => ChannelId2 = x);
            SelectChannelId3Command = CreateSelectCommand(() => ChannelId3, x => ChannelId3 = x);
            SelectChannelId4Command = CreateSelectCommand(() => ChannelId4, x => ChannelId4 = x);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ChannelId2
        {
            get { return _channelId2; }
            set { SetField2(ref _channelId2, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ChannelId3
        {
            get { return _channelId3; }
            set { SetField2(ref _channelId3, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ChannelId4
        {
            get { return _channelId4; }
            set { SetField2(ref _channelId4, value); }
        }

        public ICommand SelectChannelId2Command { get; }

        public ICommand SelectChannelId3Command { get; }

        public ICommand SelectChannelId4Command { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // The cast throws for anything other than a Device.
            var device = (CentralServer.Device)resource;
            ChannelId2 = device.AiRelayChannelId2;
            ChannelId3 = device.AiRelayChannelId3;
            ChannelId4 = device.AiRelayChannelId4;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (CentralServer.Device)resource;
            // Ids are written as they stand, so 0 is saved for a relay that is not mapped.
            device.AiRelayChannelId2 = ChannelId2;
            device.AiRelayChannelId3 = ChannelId3;
            device.AiRelayChannelId4 = ChannelId4;
        }

        /// <summary>
        /// A command that lets the user pick the relay's channel, or none.
        /// </summary>
        private ICommand CreateSelectCommand(System.Func<int> get, System.Action<int> set)
        {
            // The third argument is true here, whereas the data source profile's database picker
            // passes false.
            var command = Utils.CreateSelectResourceCommand<DeviceChannel>(get, x =>
            {
                set(x);
                // Update is called after the id has been stored.
                Update();
            }, true);
            // Registered with the page before it is returned, like the network page's commands.
            RegisterCommand(command);
            return command;
        }
    }
}
