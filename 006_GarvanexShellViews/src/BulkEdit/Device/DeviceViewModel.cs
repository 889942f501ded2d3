using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Views;

namespace Garvanex.Shell.Views.BulkEdit.Device
{
    /// <summary>
    /// The content of the bulk-edit dialog of several devices: the values the devices share
    /// (BulkData, which the pages show) and the values the pages changed (SaveBulkData, which
    /// Apply writes to every device; a null there leaves the devices' own value).
    /// </summary>
    public class DeviceViewModel : MultiPageViewModel
    {
        public DeviceViewModel()
        {
            Pages.Add(new DeviceDetailViewModel(this));
        }

        public DeviceBulkData BulkData { get; private set; } = new DeviceBulkData();

        public DeviceBulkData SaveBulkData { get; private set; } = new DeviceBulkData();

        /// <summary>
        /// Takes the devices' shared values (null where they differ) and loads the pages. The model
        /// may change only while every device's model is known and has the same channel count.
        /// </summary>
        public void Load(IList<CentralServer.Device> devices)
        {
            var models = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>();
            var channelCounts = devices.Select(x => models.TryGetValue(x.ModelId, out var model) ? model.ChannelCount : (int?)null).Distinct().ToList();
            BulkData = new DeviceBulkData
            {
                Count = devices.Count,
                ModelId = GetShared(devices, x => x.ModelId),
                ParentId = GetShared(devices, x => x.ParentId),
                CanChangeParentId = true,
                CanChangeModel = channelCounts.Count == 1 && channelCounts[0] != null,
                ChannelCount = channelCounts.Count == 1 ? channelCounts[0] ?? 0 : 0
            };
            SaveBulkData = new DeviceBulkData();
            Load();
        }

        /// <summary>
        /// Writes the changed values to copies of the devices and gives the request that stores
        /// them; a device the change leaves as it was is not sent.
        /// </summary>
        public UpdateRequest Apply(IEnumerable<CentralServer.Device> devices)
        {
            var request = new UpdateRequest();
            foreach (var device in devices)
            {
                var copy = device.CloneEx();
                copy.ParentId = SaveBulkData.ParentId ?? copy.ParentId;
                copy.ModelId = SaveBulkData.ModelId ?? copy.ModelId;
                if (copy.ParentId != device.ParentId || copy.ModelId != device.ModelId)
                {
                    request.UpdateRequestObjects.Add(copy.ToUpdateRequestObject());
                }
            }

            return request;
        }

        private static int? GetShared(IList<CentralServer.Device> devices, System.Func<CentralServer.Device, int> value)
        {
            var values = devices.Select(value).Distinct().ToList();
            return values.Count == 1 ? values[0] : (int?)null;
        }
    }
}
