using System.Collections.Generic;
using System.Web.Script.Serialization;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// Reads and writes a device's configuration: a JSON object that holds one element per
    /// feature of the device, under the feature's key.
    /// </summary>
    public class ConfigSerializer
    {
        private readonly JavaScriptSerializer _serializer = new JavaScriptSerializer();

        public static ConfigSerializer Default { get; } = new ConfigSerializer();

        /// <summary>
        /// The elements of the configuration by key; an empty configuration has none.
        /// </summary>
        public IDictionary<string, object> GetMap(string configuration)
        {
            return string.IsNullOrWhiteSpace(configuration)
                ? new Dictionary<string, object>()
                : _serializer.Deserialize<Dictionary<string, object>>(configuration);
        }

        /// <summary>
        /// The element stored under the key, or null when the configuration has none.
        /// </summary>
        public T GetElement<T>(string configuration, string key) where T : class
        {
            object element;
            return GetMap(configuration).TryGetValue(key, out element) && element != null
                ? _serializer.ConvertToType<T>(element)
                : null;
        }

        /// <summary>
        /// The configuration that holds the given elements.
        /// </summary>
        public string Serialize(IDictionary<string, object> map)
        {
            return _serializer.Serialize(map);
        }
    }
}
