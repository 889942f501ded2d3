using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The details page of a device: its title and the model it is, which other pages read their
    /// defaults from.
    /// </summary>
    public class DeviceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;

        public DeviceDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// The device's model from the client's catalog; null when the catalog does not know it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public DeviceModelWrapper DeviceModel { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var device = (CentralServer.Device)resource;
            Title = device.Title;
            DeviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(device.ModelId);
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.Device)resource).Title = Title;
        }
    }
}
