using System.Collections.Generic;
using CentralServer;

namespace Garvanex.Data
{
    /// <summary>
    /// A device model of the server's catalog, as the client lists and picks it: its id and title.
    /// </summary>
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
        public IDictionary<string, string> DataDictionary { get; } = new Dictionary<string, string>();
    }
}
