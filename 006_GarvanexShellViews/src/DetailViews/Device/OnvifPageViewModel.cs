/*
 * Edits a device's ONVIF options as three nullable flags. Load reads the flags from the device's
 * serialized configuration and fills in defaults for any that are missing, then clears change
 * tracking. The configuration-map update copies the current flags back into the map it is handed,
 * under the ONVIF feature key. Save leaves its request untouched.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using System.Collections.Generic;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class OnvifPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        private bool? _disableCache;
        private ICSObject _resource;
        private bool? _useLegacyAuthentication;
        private bool? _preferVersion1Services;

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? PreferVersion1Services
        {
            get => _preferVersion1Services;

            set => SetField2(ref _preferVersion1Services, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? DisableCache
        {
            get => _disableCache;

            set => SetField2(ref _disableCache, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool? UseLegacyAuthentication
        {
            get => _useLegacyAuthentication;

            set => SetField2(ref _useLegacyAuthentication, value);
        }

        // IConfigurationMapUpdater.Update
        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // A new object is built on each call, so the entry already stored under the ONVIF key
            // is replaced as a whole, and any null flag is written as null.
            var onvifConfig = new DeviceOnvifConfiguration
            {
                UseLegacyAuthentication = UseLegacyAuthentication,
                DisableCache = DisableCache,
                PreferVersion1Services = PreferVersion1Services
            };

            configuration[DeviceModelFeature.DeviceOnvif] = onvifConfig;
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            // The resource must be a Device, or this cast throws.
            var device = (CentralServer.Device)_resource;
            var onvifConfig = ConfigSerializer.Default.GetElement<DeviceOnvifConfiguration>(device.Configuration, DeviceModelFeature.DeviceOnvif);

            var model = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>()
                .GetValueOrDefault(device.ModelId);
            // Comparing with != true also sends a model that is missing from the cache into this
            // branch. So a new device, or one with an unknown model, gets the first set of
            // defaults.
            if (device.IsNew() || model?.DataDictionary.ContainsKey(DeviceModelFeature.DeviceOnvif) != true)
            {
                // Only the legacy-authentication default differs between the branches: true here,
                // false below. A stored value always wins over either default.
                UseLegacyAuthentication = onvifConfig?.UseLegacyAuthentication ?? true;
                DisableCache = onvifConfig?.DisableCache ?? false;
                PreferVersion1Services = onvifConfig?.PreferVersion1Services ?? false;
            }
            else
            {
                UseLegacyAuthentication = onvifConfig?.UseLegacyAuthentication ?? false;
                DisableCache = onvifConfig?.DisableCache ?? false;
                PreferVersion1Services = onvifConfig?.PreferVersion1Services ?? false;
            }

            // Resetting after the assignments makes the loaded values the baseline, so they are
            // not reported as user edits.
            ResetChanges();
            UpdateState();
        }
        public void Save(ICSObject resource, UpdateRequest request) { }
    }
}
