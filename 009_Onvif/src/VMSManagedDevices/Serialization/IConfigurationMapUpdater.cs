using System.Collections.Generic;

namespace VMSManagedDevices.Serialization
{
    /// <summary>
    /// A part of a device's editor that writes its element into the device's configuration map
    /// (see <see cref="ConfigSerializer"/>) when the device is saved.
    /// </summary>
    public interface IConfigurationMapUpdater
    {
        void Update(IDictionary<string, object> configuration);
    }
}
