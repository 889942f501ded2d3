using System;
using System.Drawing;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The details page of a device: its title, the model it is (which other pages read their
    /// defaults from), the server it runs on, its hardware id and, for a model fed by an outside
    /// source, the code that source names it by.
    /// </summary>
    public class DeviceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private int _modelId;
        private int _parentId;
        private string _hardwareId;
        private string _externalSourceCode;

        public DeviceDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);

            SelectDeviceModelCommand = new HardCommand(ExecuteSelectDeviceModelCommand);
            RegisterCommand(SelectDeviceModelCommand);
            var selectServer = Utils.CreateSelectResourceCommand<CentralServer.Server>(() => ParentId, x =>
            {
                ParentId = x;
                Update();
            }, true);
            SelectServerCommand = selectServer;
            RegisterCommand(selectServer);
            // A code is given only to a device whose model is fed by an outside source.
            GenerateExternalSourceCodeCommand = new HardCommand(() =>
            {
                ExternalSourceCode = Guid.NewGuid().ToString("N");
                Update();
            }, () => DeviceModel?.IsExternalSource() == true);
            RegisterCommand(GenerateExternalSourceCodeCommand);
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

        /// <summary>
        /// The id of the device's model.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int ModelId
        {
            get { return _modelId; }
            private set { SetField2(ref _modelId, value); }
        }

        /// <summary>
        /// The model's title; empty when the catalog does not know the model.
        /// </summary>
        public string DeviceModelName => DeviceModel?.Title;

        /// <summary>
        /// The device icon beside a known model; none when the catalog does not know it.
        /// </summary>
        public Image DeviceModelImage => DeviceModel == null ? null : ImageHelper.GetImage16(ImageType.Device);

        /// <summary>
        /// The server the device runs on; 0 for none.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int ParentId
        {
            get { return _parentId; }
            set { SetField2(ref _parentId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string HardwareId
        {
            get { return _hardwareId; }
            set { SetField2(ref _hardwareId, value); }
        }

        /// <summary>
        /// The code an outside source names the device by; made by GenerateExternalSourceCodeCommand.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public string ExternalSourceCode
        {
            get { return _externalSourceCode; }
            private set { SetField2(ref _externalSourceCode, value); }
        }

        /// <summary>
        /// The title of a file-based device is given by its files, as its channels' titles are.
        /// </summary>
        public bool IsTitleEditable { get; private set; }

        public ICommand SelectDeviceModelCommand { get; }

        public ICommand SelectServerCommand { get; }

        public ICommand GenerateExternalSourceCodeCommand { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var device = (CentralServer.Device)resource;
            Title = device.Title;
            ModelId = device.ModelId;
            DeviceModel = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(device.ModelId);
            ParentId = device.ParentId;
            HardwareId = device.HardwareId;
            ExternalSourceCode = device.ExternalSourceCode;
            IsTitleEditable = !device.ConfigFlags.HasFlag(DeviceModelCapabilities.FileBased);
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var device = (CentralServer.Device)resource;
            device.Title = Title;
            device.ModelId = ModelId;
            // A device keeps its model's capabilities from when it is added (its channels' pages read them).
            if (device.IsNew())
            {
                device.ConfigFlags = DeviceModel?.Capabilities ?? default(DeviceModelCapabilities);
            }

            device.ParentId = ParentId;
            device.HardwareId = HardwareId;
            device.ExternalSourceCode = ExternalSourceCode;
        }

        /// <summary>
        /// Lets the user pick the device's model from the server's catalog.
        /// </summary>
        private void ExecuteSelectDeviceModelCommand()
        {
            var models = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>();
            var id = ModelId;
            if (Utils.SelectResource(ref id, models.Values, false))
            {
                ModelId = id;
                DeviceModel = models.GetValueOrDefault(id);
                Update();
            }
        }
    }
}
