using System;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.Common
{
    public static partial class Utils
    {
        /// <summary>
        /// Lets the user pick one of the catalog's device models that pass the filter, starting at
        /// the given one; with showIds each title is followed by the model's id. Returns true and
        /// the picked model when the user accepts a choice.
        /// </summary>
        public static bool SelectDeviceModel(Func<DeviceModelWrapper, bool> filter, ref DeviceModelWrapper model, bool showIds)
        {
            var models = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>();
            var id = model?.Id ?? 0;
            var offered = models.Values.Where(filter).Select(x => (IResource)new Resource { Id = x.Id, Title = showIds ? x.Title + " (" + x.Id + ")" : x.Title });
            if (!SelectResource(ref id, offered, false) || !models.TryGetValue(id, out var picked))
            {
                return false;
            }

            model = picked;
            return true;
        }
    }
}
