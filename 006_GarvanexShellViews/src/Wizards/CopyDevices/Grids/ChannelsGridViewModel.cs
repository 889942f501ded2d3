/*
 * Keeps the channel grid's rows in step with the parent view model's Channels, one row per
 * channel, and resolves each row's device title from the parent's device list.
 */
using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
    /// <summary>
    /// The dialog's channels, kept in step with its channel list.
    /// </summary>
    public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
    {
        public ChannelsGridViewModel(MultipleDeviceViewModel parentViewModel) : base(null)
        {
            // Started here, the synchronization manager mirrors Channels into Items and wraps each
            // channel together with the parent.
            Infrastructure.Bindings.Helpers.CreateSynchronizationManager(parentViewModel.Channels, Items, x => new ChannelsGridItem(x, parentViewModel)).Start();
        }
    }

    /// <summary>
    /// A row of the channels grid: a channel with the device it belongs to.
    /// </summary>
    public class ChannelsGridItem : IDataErrorInfo
    {
        private readonly MultipleDeviceViewModel _parent;

        public ChannelsGridItem(DeviceChannel channel, MultipleDeviceViewModel parent)
        {
            Channel = channel;
            _parent = parent;
        }

        public DeviceChannel Channel { get; }

        public string Title => Channel.Title;

        /// <summary>
        /// Searches the parent's devices on every read for the one whose Id equals the channel's
        /// ParentId; it returns null when none matches.
        /// </summary>
        public string DeviceTitle
        {
            get
            {
                foreach (var device in _parent.Devices)
                {
                    if (device.Id == Channel.ParentId)
                    {
                        return device.Title;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// Error and the indexer always return null, so these rows never report validation errors.
        /// </summary>
        public string Error => null;

        public string this[string columnName] => null;
    }
}
