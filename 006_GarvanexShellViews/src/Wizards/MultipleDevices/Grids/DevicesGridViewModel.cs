/*
 * View model for the devices grid. Its Items mirror the parent view model's Devices list through a
 * synchronization manager started in the constructor, which wraps each Device in a DevicesGridItem
 * holding the shared validator and the parent. The validator requires a non-blank name that is
 * unique across the persisted and local sets. For network devices it also requires a host that is
 * a valid host name or IP address. The Copy command clones the focused device together with its
 * channels, and the Delete command removes every selected device. Both change only the parent's
 * collections, and grid rows follow from the synchronization.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Infrastructure.Validation.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Wizards.CopyDevices;
using Garvanex.Views;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    public class DevicesGridViewModel : GridViewModel<DevicesGridItem>
    {
        readonly Dictionary<int, int> _map = new Dictionary<int, int>();
        /// <summary>
        /// Every DevicesGridItem holds this same instance, so the rules added at the end of the
        /// constructor also apply to items created when the synchronization starts, before those
        /// rules exist.
        /// </summary>
        readonly Validator<DevicesGridItem> _validator = new Validator<DevicesGridItem>();

        public MultipleDeviceViewModel ParentViewModel { get; private set; }
        public ICommand DeleteCommand { get; private set; }
        public ICommand CopyCommand { get; private set; }

        [UsedImplicitly] BindingListSynchronizationManager<Device, DevicesGridItem> _bindingListSynchronizationManager;

        public DevicesGridViewModel(MultipleDeviceViewModel parentViewModel) : base(null)
        {
            ParentViewModel = parentViewModel;

            // Each Device in ParentViewModel.Devices is wrapped in a DevicesGridItem in Items. The
            // commands below only change the parent's lists and rely on this link to update the
            // rows.
            global::Garvanex.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(ParentViewModel.Devices, Items, d => new DevicesGridItem(_validator, d, ParentViewModel)).Start();

            RegisterCommand(DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand));
            RegisterCommand(CopyCommand = new HardCommand(ExecuteCopyCommand, CanExecuteCopyCommand));


            _validator.AddRule(
                x => x.DeviceName,
                delegate(DevicesGridItem x) { return !String.IsNullOrWhiteSpace(x.DeviceName); },
                delegate(DevicesGridItem x) { return global::Garvanex.Shell.Properties.Resources.DevicesGridViewModel_TitleField_EmptyError; });

            _validator.AddRule(
                x => x.DeviceName,
                x =>
                {
                    // The count covers devices titled the same in both the persisted and the local
                    // set, and the item's own device counts once, so only 1 passes. For example,
                    // two devices both named "Cam" give a count of 2, and both rows get the
                    // duplicate error.
                    int cnt = ParentViewModel.ResourceUniqueStringsManager.ValueCount<Device>(new EntitySet[] {ParentViewModel.PersistedSet, ParentViewModel.LocalSet}, "Title", x.DeviceName);
                    return cnt == 1;
                },
                delegate(DevicesGridItem x) { return global::Garvanex.Shell.Properties.Resources.DevicesGridViewModel_TitleField_Duplicated_Error; });

            // Devices that are not network devices pass both host rules whatever their host holds.
            _validator.AddRule(
                x => x.Host,
                delegate(DevicesGridItem x) { return !x.IsNetworkDevice || !String.IsNullOrWhiteSpace(x.Host); },
                delegate(DevicesGridItem x) { return global::Garvanex.Shell.Properties.Resources.DevicesGridViewModel_HostField_EmptyError; });

            _validator.AddRule(
                x => x.Host,
                delegate(DevicesGridItem x) { return !x.IsNetworkDevice || ValidationHelpers.IsValidHostName(x.Host) || ValidationHelpers.IsValidIpAddress(x.Host); },
                delegate(DevicesGridItem x) { return global::Garvanex.Shell.Properties.Resources.DevicesGridViewModel_HostField_NotValidError; });
        }

        bool CanExecuteCopyCommand()
        {
            // Copy depends only on the focused row, not on how many rows are selected.
            var current = Current;
            return current != null;
        }

        void ExecuteCopyCommand()
        {
            // List-changed events on Channels and Devices stay suspended for the whole copy, so
            // the new device and its channels arrive as one batch. The using blocks resume the
            // events even if an exception is thrown.
            using (global::Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ParentViewModel.Channels, true))
            using (global::Garvanex.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ParentViewModel.Devices, true))
            {
                var devicesValidatableGridItem = Current;
                // The title is built from a format resource around the source title. ConfigFlags
                // comes from the model's Capabilities, not from the source device's own flags.
                var device = new Device
                             {
                                 Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                 Title = String.Format(global::Garvanex.Shell.Properties.Resources.DevicesGridViewModel_Copy_DeviceTitle_Format, devicesValidatableGridItem.Device.Title),
                                 ModelId = devicesValidatableGridItem.DeviceModel.Id,
                                 ParentId = devicesValidatableGridItem.Device.ParentId,
                                 ConfigFlags = devicesValidatableGridItem.DeviceModel.Capabilities,
                                 Host = devicesValidatableGridItem.Device.Host,
                                 Port = devicesValidatableGridItem.Device.Port,
                                 Username = devicesValidatableGridItem.Device.Username,
                                 Password = devicesValidatableGridItem.Device.Password
                             };

                ParentViewModel.AddDevice(device);

                // get device channels
                List<DeviceChannel> deviceChannels = ParentViewModel.Channels.Where(x => x.ParentId == devicesValidatableGridItem.Device.Id).ToList();

                // The source channels are taken in the order they appear in
                // ParentViewModel.Channels, and the copies are renumbered by that position, not by
                // their original Index.
                for (int uiIndex = 0; uiIndex < deviceChannels.Count; uiIndex++)
                {
                    DeviceChannel deviceChannel = deviceChannels[uiIndex];
                    // For a source with 3 channels, the copies get Index 0, 1 and 2, title numbers
                    // 1, 2 and 3, and the multi-channel flag set to true. With a single channel
                    // that flag is false. Each copy gets a new Id and SourceGuid, while recording,
                    // motion-detector and replication settings are copied.
                    var channel = new DeviceChannel
                                  {
                                      Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                      Index = uiIndex,
                                      ParentId = device.Id,
                                      Title = CsObjectHelpers.ComposeDeviceChannelTitle(devicesValidatableGridItem.DeviceModel.Title, device.Title, uiIndex + 1, deviceChannels.Count > 1),
                                      SourceGuid = Guid.NewGuid(),
                                      RecordingGroupId = deviceChannel.RecordingGroupId,
                                      MotionDetectorInterval = deviceChannel.MotionDetectorInterval,
                                      MotionDetectorMode = deviceChannel.MotionDetectorMode,
                                      MotionDetectorSensitivity = deviceChannel.MotionDetectorSensitivity,
                                      MotionDetectorUseLowResolutionStream = deviceChannel.MotionDetectorUseLowResolutionStream,
                                      ReplicationChannelId = deviceChannel.ReplicationChannelId
                                  };

                    ParentViewModel.AddChannel(channel);
                }
            }
        }

        public DevicesGridItem GetDevicesGridItem(int deviceId)
        {
            // First throws InvalidOperationException if no item wraps a device with this id.
            return Items.First(x => x.Device.Id == deviceId);
        }

        bool CanExecuteDeleteCommand()
        {
            // Delete is enabled as soon as at least one row is selected.
            return GetSelectedItems().Any();
        }

        void ExecuteDeleteCommand()
        {
            // note: we need to keep this list, otherwise it would change on deleting the respective devices

            List<Device> deviceList = GetSelectedItems().Select(x => x.Device).ToList();

            // The parent removes the whole batch in one call, and the matching rows leave Items
            // through the synchronization.
            ParentViewModel.RemoveDevices(deviceList);
        }
    }
}
