using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Data
{
    /// <summary>
    /// A device model of the server's catalog, as the client lists and picks it: its id and title.
    /// The server hands its catalog out as these; they live beside the server's objects so that it
    /// can.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.DeviceModel)]
    public class DeviceModelWrapper : Resource
    {
        public DeviceModelWrapper(int id)
        {
            Id = id;
        }

        /// <summary>
        /// The model's defaults of each feature it offers, as JSON under the feature's key (see
        /// DeviceModelFeature).
        /// </summary>
        public IDictionary<string, string> DataDictionary { get; private set; } = new Dictionary<string, string>();

        /// <summary>
        /// What the model can do.
        /// </summary>
        public DeviceModelCapabilities Capabilities { get; set; }

        /// <summary>
        /// The number of video channels a device of the model has.
        /// </summary>
        public int ChannelCount { get; set; }

        /// <summary>
        /// Whether the server's own drivers manage devices of the model.
        /// </summary>
        public bool IsManagedDevice()
        {
            return Capabilities.HasFlag(DeviceModelCapabilities.ManagedDevice);
        }

        /// <summary>
        /// Whether the model is driven over ONVIF by the server's own (newer) ONVIF driver: its
        /// data dictionary holds the ONVIF feature.
        /// </summary>
        public bool IsNewOnvif()
        {
            return DataDictionary.ContainsKey(DeviceModelFeature.DeviceOnvif);
        }

        /// <summary>
        /// Whether devices of the model receive their data from an outside source.
        /// </summary>
        public bool IsExternalSource()
        {
            return Capabilities.HasFlag(DeviceModelCapabilities.ExternalSource);
        }

        public override object Clone()
        {
            var clone = (DeviceModelWrapper)base.Clone();
            clone.DataDictionary = new Dictionary<string, string>(DataDictionary);
            return clone;
        }
    }
}
