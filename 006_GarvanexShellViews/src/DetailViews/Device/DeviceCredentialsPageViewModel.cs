using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// Base of the device pages that hold the credentials the server signs in to the device with.
    /// </summary>
    public abstract class DeviceCredentialsPageViewModel : CredentialsPageViewModel
    {
        public void Load(ICSObject resource, ObjectResult response)
        {
            var device = (CentralServer.Device)resource;
            LoadCredentials(device.IsNew(), device.Username);
            LoadDevice(device);
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (CentralServer.Device)resource;
            device.Username = Username;
            device.Password = GetPasswordToSave(device.Password);
            SaveDevice(device);
        }

        /// <summary>
        /// Reads the page's other fields from the device.
        /// </summary>
        protected abstract void LoadDevice(CentralServer.Device device);

        /// <summary>
        /// Writes the page's other fields into the device.
        /// </summary>
        protected abstract void SaveDevice(CentralServer.Device device);
    }
}
