using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// Base of the device pages that hold the credentials the server signs in to the device with:
    /// the user name and a password that is sent only when it is being set.
    /// </summary>
    public abstract class DeviceCredentialsPageViewModel : GarvanexPageViewModel
    {
        private string _username;
        private bool _isSetPassword;
        private string _password;
        private string _password2;

        /// <summary>
        /// Whether the device is new; a new device always gets a password.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Username
        {
            get { return _username; }
            set { SetField2(ref _username, value); }
        }

        /// <summary>
        /// Whether the password is sent on save; always on for a new device.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            set { SetField2(ref _isSetPassword, value || IsNew); }
        }

        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            set { SetField2(ref _password, value); }
        }

        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get { return _password2; }
            set { SetField2(ref _password2, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var device = (CentralServer.Device)resource;
            IsNew = device.IsNew();
            Username = device.Username;
            IsSetPassword = IsNew;
            Password = Password2 = null;
            LoadDevice(device);
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// The password is written only when it is being set; otherwise the device keeps the one
        /// it was read with.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (CentralServer.Device)resource;
            device.Username = Username;
            if (IsSetPassword)
            {
                device.Password = Password;
            }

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
