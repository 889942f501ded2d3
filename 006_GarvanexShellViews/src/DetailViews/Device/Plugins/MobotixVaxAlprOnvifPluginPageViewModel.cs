/*
 * Holds a device plugin's settings, a port and a device-timestamp flag, for editing on a page.
 * Load reads the saved values from the device configuration and records them as the unchanged
 * baseline. It then fills any gaps first from defaults in the device model's data dictionary and
 * then from fixed values. Update writes the current values back into the configuration map under
 * the same feature key.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using System.Collections.Generic;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.DetailViews.Device.Plugins
{
    public class MobotixVaxAlprOnvifPluginPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        private CentralServer.ICSObject _resource;
        private int? _port;
        private bool? _useDeviceTimestamp;

        public MobotixVaxAlprOnvifPluginPageViewModel()
        {
            // Port is valid only when it is set and ValidationHelpers.IsValidPort accepts it, so a
            // null port fails validation.
            AddValidationRule(() => Port, () => this, x => x.Port != null && ValidationHelpers.IsValidPort(x.Port.Value),
                x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        public override bool IsUnloadRequired => true;

        [TrackChanges, NotifyPropertyChanged(false)]
        public int? Port
        {
            get => _port;
            set => SetField2(ref _port, value);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool? UseDeviceTimestamp
        {
            get => _useDeviceTimestamp;
            set => SetField2(ref _useDeviceTimestamp, value);
        }

        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // Replaces any existing entry for this feature with a new object that holds the
            // current values, nulls included.
            configuration[DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin] = new MobotixVaxAlprOnvifPluginData
            {
                Port = Port,
                UseDeviceTimestamp = UseDeviceTimestamp
            };
        }

        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            _resource = resource;
            var device = (CentralServer.Device)_resource;
            var configuration = ConfigSerializer.Default.GetElement<MobotixVaxAlprOnvifPluginData>(
                device.Configuration, DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin);
            // Requires the parent to be a DeviceViewModel whose detail view model already has a
            // device model.
            var model = ((DeviceViewModel)ParentViewModel).DeviceDetailViewModel.DeviceModel;

            MobotixVaxAlprOnvifPluginData initValue = null;
            // A missing key skips the device model's defaults, leaving only the fixed values
            // below.
            if (model.DataDictionary.TryGetValue(DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin, out string initJson))
            {
                Garvanex.Infrastructure.Serialization.JsonHelper.TryDeserialize(initJson, out initValue);
            }

            // Assigns the stored values, which may be null, so that ResetChanges records them as
            // the baseline.
            Port = configuration?.Port;
            UseDeviceTimestamp = configuration?.UseDeviceTimestamp;

            ResetChanges();

            // Defaults are applied after the reset, so they differ from the baseline when nothing
            // was stored. For example, with no stored port and no data dictionary entry, Port
            // moves from null to 3000 and UseDeviceTimestamp moves from null to false.
            Port = configuration?.Port ?? initValue?.Port ?? 3000;
            UseDeviceTimestamp = configuration?.UseDeviceTimestamp ?? initValue?.UseDeviceTimestamp ?? false;

            UpdateState();
        }

        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
        }

        private class MobotixVaxAlprOnvifPluginData
        {
            public int? Port { get; set; }
            public bool? UseDeviceTimestamp { get; set; }
        }
    }
}
