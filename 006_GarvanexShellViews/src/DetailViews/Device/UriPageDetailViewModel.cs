using System;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The address page of a device reached by a URI: the URI, kept in the device's host, and the
    /// credentials the server signs in with.
    /// </summary>
    public class UriPageDetailViewModel : DeviceCredentialsPageViewModel, ICSObjectPageViewModel
    {
        private string _uri;

        public UriPageDetailViewModel()
        {
            AddValidationRule(() => Uri, () => this, x => System.Uri.TryCreate(x.Uri?.Trim(), UriKind.Absolute, out _),
                              x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat), ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Uri
        {
            get { return _uri; }
            set { SetField2(ref _uri, value); }
        }

        protected override void LoadDevice(CentralServer.Device device)
        {
            Uri = device.Host;
        }

        protected override void SaveDevice(CentralServer.Device device)
        {
            device.Host = Uri?.Trim();
        }
    }
}
