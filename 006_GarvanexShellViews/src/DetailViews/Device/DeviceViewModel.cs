using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using VMSManagedDevices.Serialization;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The editor of a device. Besides the resource pages it offers the details, network, channels
    /// and ONVIF pages, and the pages of the plug-ins its model has. On save the pages that keep
    /// their settings in the device's configuration map write their elements into it.
    /// </summary>
    public class DeviceViewModel : ResourceViewModel<CentralServer.Device>
    {
        public DeviceViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceNetwork));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceChannels));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceOnvif));
            // The plug-in page reads its defaults from the model, so it is shown only for a model
            // that has them.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.DeviceMobotixVaxAlprOnvifPlugin)
            {
                IsVisibleDelegate = () => DeviceDetailViewModel?.DeviceModel?.DataDictionary.ContainsKey(DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin) == true
            });
        }

        /// <summary>
        /// The details page, once the frame has created it.
        /// </summary>
        public DeviceDetailViewModel DeviceDetailViewModel => GetViewModel<DeviceDetailViewModel>(PageViewType.Details);

        /// <summary>
        /// A new device runs on the server the session is on until another is picked (without the
        /// servers feature no server can be picked).
        /// </summary>
        protected override CentralServer.Device GetNewItem()
        {
            var device = base.GetNewItem();
            device.ParentId = Globals.CurrentSession.Server?.Id ?? 0;
            return device;
        }

        /// <summary>
        /// Keeps the elements of the features no page edits, and replaces those of the saved pages.
        /// </summary>
        protected override void BeginSave(CentralServer.Device resource, UpdateRequest request)
        {
            var configuration = ConfigSerializer.Default.GetMap(resource.Configuration);
            foreach (var updater in PageViewModelInfos.Values.Where(x => x.IsSaveable).Select(x => x.ViewModel).OfType<IConfigurationMapUpdater>())
            {
                updater.Update(configuration);
            }

            resource.Configuration = ConfigSerializer.Default.Serialize(configuration);
        }
    }
}
