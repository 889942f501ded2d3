/*
 * Edits a web page resource: its title, the browser settings stored as a serialized
 * ClientWebPageConfiguration, and an optional built-in icon. Load copies values out of a
 * ClientUnit and the icon from the server response, then resets change tracking; Save writes them
 * back and adds an icon add or update only when the icon changed. Load must run before Save,
 * because Save uses the resource and icon Load kept.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using Clt.Serialization.ClientWebPages;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.WebPage
{
    public class WebPageDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        #region Properties
        private string _title;
        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }
        private string _address;
        [TrackChanges, NotifyPropertyChanged(false)]
        public string Address
        {
            get { return _address; }
            set { SetField2(ref _address, value); }
        }

        private bool _ignoreCertificates;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IgnoreCertificates
        {
            get { return _ignoreCertificates; }
            set { SetField2(ref _ignoreCertificates, value); }
        }

        private bool _lockDomain;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool LockDomain
        {
            get { return _lockDomain; }
            set { SetField2(ref _lockDomain, value); }
        }

        private bool _allowDownloads;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool AllowDownloads
        {
            get { return _allowDownloads; }
            set { SetField2(ref _allowDownloads, value); }
        }

        private bool _allowAlertPopups;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool AllowAlertPopups
        {
            get { return _allowAlertPopups; }
            set { SetField2(ref _allowAlertPopups, value); }
        }

        private bool _allowUrlPopups;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool AllowUrlPopups
        {
            get { return _allowUrlPopups; }
            set { SetField2(ref _allowUrlPopups, value); }
        }

        private bool _showInSeparateTab;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool ShowInSeparateTab
        {
            get { return _showInSeparateTab; }
            set { SetField2(ref _showInSeparateTab, value); }
        }

        private bool _hideInMonitor;
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool HideInMonitor
        {
            get { return _hideInMonitor; }
            set { SetField2(ref _hideInMonitor, value); }
        }
        #endregion
        #region Fields
        /// <summary>
        /// Kept by Load: _resource supplies ResourceId for a newly created icon, and _resourceIcon
        /// is the baseline Save compares IconId against.
        /// </summary>
        private ICSObject _resource;
        private ResourceIcon _resourceIcon;
        #endregion
        #region Commands
        public ICommand SelectIconCommand { get; }
        #endregion

        public WebPageDetailViewModel()
        {
            var selectIconCommand = new HardCommand(ExecuteSelectIconCommand, CanExecuteSelectIconCommand);
            SelectIconCommand = selectIconCommand;
            RegisterCommand(selectIconCommand);

            // Title and Address fail validation when null, empty or whitespace only.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            AddValidationRule(() => Address, () => this, x => !string.IsNullOrWhiteSpace(x.Address), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

        }

        private string _iconId;
        [TrackChanges, NotifyPropertyChanged(false)]
        public string IconId
        {
            get { return _iconId; }
            set { SetField2(ref _iconId, value); }
        }

        #region Methods
        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            // Throws if the resource is not a ClientUnit.
            var reader = (ClientUnit)_resource;
            Title = reader.Title;

            // Missing or unreadable configuration yields a default configuration, so loading never
            // fails on it.
            var configuration = GetWebPage(reader.Configuration);
            Address = configuration.Address;
            IgnoreCertificates = configuration.IgnoreCertificates;
            LockDomain = configuration.LockDomain;
            AllowDownloads = configuration.AllowDownloads;
            AllowAlertPopups = configuration.AllowAlertPopups;
            AllowUrlPopups = configuration.AllowUrlPopups;
            ShowInSeparateTab = configuration.ShowInSeparateTab;
            HideInMonitor = configuration.HideInMonitor;

            // Takes the first ResourceIcon in the response; a null response or no icon leaves
            // _resourceIcon and IconId null.
            _resourceIcon = response?.GetCsObjects<ResourceIcon>()?.FirstOrDefault();
            if (_resourceIcon != null)
            {
                IconId = _resourceIcon.IconData;
            }
            else
            {
                IconId = null;
            }

            // ResetChanges is called only after every property, including IconId, has been set
            // from the resource.
            ResetChanges();
            Update();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Writes onto the resource passed in, while a new icon still takes its ResourceId from
            // the one given to Load.
            var reader = (ClientUnit)resource;
            reader.Title = Title;
            var configuration = new ClientWebPageConfiguration
            {
                Address = Address,
                IgnoreCertificates = IgnoreCertificates,
                LockDomain = LockDomain,
                AllowDownloads = AllowDownloads,
                AllowAlertPopups = AllowAlertPopups,
                AllowUrlPopups = AllowUrlPopups,
                ShowInSeparateTab = ShowInSeparateTab,
                HideInMonitor = HideInMonitor
            };
            // The whole configuration is rebuilt from the properties and replaces the stored
            // string.
            reader.Configuration = ClientWebPageConfiguration.Serialize(configuration);

            // string.Equals treats two nulls as equal, so no icon request is made when there was
            // no icon and none was chosen. Example: loaded "a", chosen "b" gives a cloned icon
            // updated to "b"; clearing "a" to null also sends an update with null IconData.
            if (!string.Equals(_resourceIcon?.IconData, IconId))
            {
                var resourceIcon = _resourceIcon?.CloneEx();
                if (resourceIcon == null)
                {
                    resourceIcon = new ResourceIcon();
                    resourceIcon.Id = Globals.CurrentSession.IdGenerator.GetNextId();
                    resourceIcon.ResourceId = _resource.Id;
                }
                resourceIcon.IconData = IconId;
                // Add is used when nothing was loaded or the clone reports itself new; otherwise
                // Update.
                var objectRequest = new UpdateRequestObject(_resourceIcon == null || resourceIcon.IsNew() ? RequestOperationType.Add : RequestOperationType.Update, resourceIcon);
                request.UpdateRequestObjects.Add(objectRequest);
            }
        }
        #endregion

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.WebPage);
            // Load reads the page's icon from the response, so the icons are asked for too.
            request.RequestObjectType(CSObjectTypes.ResourceIcon);
        }

        #region Private methods
        private bool CanExecuteSelectIconCommand()
        {
            return true;
        }

        /// <summary>
        /// The picker works on a copy, so IconId changes only when SelectBuiltInIcon returns true.
        /// </summary>
        private void ExecuteSelectIconCommand()
        {
            var iconId = IconId;
            if (Utils.SelectBuiltInIcon(ref iconId))
            {
                IconId = iconId;
                Update();
            }
        }

        private ClientWebPageConfiguration GetWebPage(string serialized)
        {
            // Whitespace-only input counts as absent, and any deserialization exception is
            // swallowed; the next Save then stores the default settings.
            if (string.IsNullOrWhiteSpace(serialized))
            {
                return new ClientWebPageConfiguration();
            }
            try
            {
                return ClientWebPageConfiguration.Deserialize(serialized);
            }
            catch
            {
                return new ClientWebPageConfiguration();
            }
        }
        #endregion
    }
}
