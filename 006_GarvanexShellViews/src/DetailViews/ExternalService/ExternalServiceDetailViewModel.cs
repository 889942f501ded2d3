/*
 * Edits an external service resource: its title, the group it belongs to and the server linked to
 * it. Picking a group or a server goes through a resource selection command. Each command writes
 * the chosen id and then calls Update. Load copies the values from the server object and marks
 * them as unchanged, and Save writes them back. On the server object, the group is stored as
 * ParentId.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The details page of an external service: its title, its group and the server that talks
    /// to it.
    /// </summary>
    public class ExternalServiceDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private int _externalServiceGroupId;
        private int _serverId;

        public ExternalServiceDetailViewModel()
        {
            // A blank or whitespace-only title is an error; the group and the server have no
            // validation rules.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);

            // The callback stores the chosen group id and then calls Update so the page reflects
            // the new choice.
            var selectGroup = Utils.CreateSelectResourceCommand<CentralServer.ExternalServiceGroup>(() => ExternalServiceGroupId, x =>
            {
                ExternalServiceGroupId = x;
                Update();
            }, true);
            SelectExternalServiceGroupCommand = selectGroup;
            RegisterCommand(selectGroup);
            // The server is picked in the same way as the group, with the chosen id stored before
            // Update runs.
            var changeServer = Utils.CreateSelectResourceCommand<CentralServer.Server>(() => ServerId, x =>
            {
                ServerId = x;
                Update();
            }, true);
            ChangeServerCommand = changeServer;
            RegisterCommand(changeServer);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ExternalServiceGroupId
        {
            get { return _externalServiceGroupId; }
            set { SetField2(ref _externalServiceGroupId, value); }
        }

        /// <summary>
        /// The server that talks to the service; 0 for none.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            set { SetField2(ref _serverId, value); }
        }

        public ICommand SelectExternalServiceGroupCommand { get; }

        public ICommand ChangeServerCommand { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var service = (CentralServer.ExternalService)resource;
            Title = service.Title;
            // The service's ParentId is its group, so the group id is read from it.
            ExternalServiceGroupId = service.ParentId;
            ServerId = service.ServerId;
            // Reset after all three fields are set, so the loaded values are not counted as edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var service = (CentralServer.ExternalService)resource;
            service.Title = Title;
            // The group is written back as ParentId, the same field Load reads it from.
            service.ParentId = ExternalServiceGroupId;
            service.ServerId = ServerId;
        }
    }
}
