/*
 * Edits a group's title and, for visual groups only, its icon on a detail page. Load copies the
 * title and any ResourceIcon from the server response into local fields and resets change
 * tracking. The user edits these fields through the bound properties and the select-icon command.
 * Save writes the title back to the object captured in Load and, when the icon id differs from the
 * loaded one, queues an add or update of a ResourceIcon on the request. FillObjectRequest asks for
 * ResourceIcon objects so that Load can find one in the response.
 */
using System;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews
{
    public class GroupDetailPageViewModel<T> : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider where T : IResource
    {
        private string _iconId;
        private ICSObject _resource;
        private ResourceIcon _resourceIcon;
        private string _title;

        public GroupDetailPageViewModel()
        {
            // Only VisualGroup pages show, request and save an icon; every HasIcon branch is
            // skipped for other group types.
            HasIcon = typeof(T) == typeof(VisualGroup);

            var command = new HardCommand(ExecuteSelectIconCommand, CanExecuteSelectIconCommand);
            SelectIconCommand = command;
            RegisterCommand(command);

            // A title that is null, empty or whitespace fails validation and reports the title
            // error text.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title), x => Properties.Resources.ResourceGroupDetailPageViewModel_TitleField_Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string IconId
        {
            get { return _iconId; }
            set { SetField2(ref _iconId, value); }
        }

        public ICommand SelectIconCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public bool IsEditable { get; protected set; }

        [NotifyPropertyChanged(false)]
        public bool HasIcon { get; private set; }

        #region ICSObjectPageViewModel Members

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;
            var group = (T)_resource;
            _title = group.Title;

            if (HasIcon)
            {
                // Takes the first ResourceIcon in the response; a null response, as for a new
                // object, or no icon leaves _resourceIcon null and IconId cleared.
                _resourceIcon = response?.GetCsObjects<ResourceIcon>()?.FirstOrDefault();

                if (_resourceIcon != null)
                {
                    IconId = _resourceIcon.IconData;
                }
                else
                {
                    IconId = null;
                }
            }

            // System groups are read-only here, which also disables the select-icon command.
            IsEditable = !group.IsSystemObject;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Writes to the object captured in Load, not to the resource argument.
            var group = (T)_resource;
            group.Title = _title;

            if (HasIcon)
            {
                // String.Equals treats two nulls as equal, so nothing is queued when there is
                // neither a stored icon nor a selected one.
                if (!String.Equals(_resourceIcon?.IconData, IconId))
                {
                    // Edits a clone of the loaded icon; with no stored icon, a new one gets a
                    // fresh id and points at this resource.
                    var resourceIcon = _resourceIcon?.CloneEx() ?? new ResourceIcon { Id = Globals.CurrentSession.IdGenerator.GetNextId(), ResourceId = _resource.Id };
                    resourceIcon.IconData = IconId;

                    // Add when no icon was loaded or the clone still counts as new, otherwise
                    // Update.
                    var updateRequestObject = new UpdateRequestObject(_resourceIcon == null ? RequestOperationType.Add : resourceIcon.IsNew() ? RequestOperationType.Add : RequestOperationType.Update, resourceIcon);
                    request.UpdateRequestObjects.Add(updateRequestObject);
                }
            }
        }

        #endregion

        #region ITitleProvider Members

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        #endregion

        #region GarvanexPageViewModel Overrides

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            if (HasIcon)
            {
                request.RequestObjectType(CSObjectTypes.ResourceIcon);
            }
        }

        #endregion

        #region ExecuteCommand Handlers

        private bool CanExecuteSelectIconCommand()
        {
            return IsEditable;
        }

        private void ExecuteSelectIconCommand()
        {
            var iconId = IconId;

            // The dialog edits a local copy, so IconId changes only when SelectBuiltInIcon returns
            // true.
            if (Utils.SelectBuiltInIcon(ref iconId))
            {
                IconId = iconId;
                Update();
            }
        }

        #endregion
    }
}
