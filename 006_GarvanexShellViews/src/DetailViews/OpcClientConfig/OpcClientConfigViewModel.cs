/*
 * Edits an OPC client connection as a ResourceViewModel over OpcClientConfig in the Configuration
 * database, with a single registered Details page. The constructor registers that page and the
 * PasswordBlock sub-model, sets up the validation rules and builds a Server picker command. Load
 * copies the resource into change-tracked properties and resets the password block from the stored
 * flag. BeginSave writes the properties back and writes the password only when the flag is set.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.OpcClientConfig
{
    /// <summary>
    /// The editor of an OPC client connection: its title, the server that connects, the OPC
    /// server's host and programmatic id, and the account it connects with.
    /// </summary>
    public class OpcClientConfigViewModel : ResourceViewModel<CentralServer.OpcClientConfig>, ITitleProvider
    {
        private string _title;
        private int _serverId;
        private string _host;
        private string _progId;
        private string _username;

        public OpcClientConfigViewModel()
            : base(CentralServer.DatabaseType.Configuration)
        {
            // Only the Details page is registered; the Page("Details") attributes put each
            // property on it.
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            // PasswordBlock is assigned before it is registered as a sub-model, so the lambda
            // given to RegisterSubModel reads a non-null value.
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);

            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // ServerId 0 fails here; the message says the field must have a value, where the other
            // pages say no value is selected.
            AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0,
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat), ValidationSeverity.Error);
            // Unlike Host, ProgId is only checked for being non-blank; its format is not checked.
            AddValidationRule(() => ProgId, () => this, x => !string.IsNullOrWhiteSpace(x.ProgId),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);

            // The callback stores the picked server id and calls UpdateState.
            var selectServer = Common.Utils.CreateSelectResourceCommand<CentralServer.Server>(() => ServerId, x =>
            {
                ServerId = x;
                UpdateState();
            }, false);
            SelectServerIdCommand = selectServer;
            RegisterCommand(selectServer);
        }

        [TrackChanges, Page("Details")]
        public string Title
        {
            get { return _title; }
            [UsedImplicitly]
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        [TrackChanges, Page("Details")]
        public int ServerId
        {
            get { return _serverId; }
            set { SetProperty2(ref _serverId, value, nameof(ServerId)); }
        }

        [TrackChanges, Page("Details")]
        public string Host
        {
            get { return _host; }
            [UsedImplicitly]
            set { SetProperty2(ref _host, value, nameof(Host)); }
        }

        [TrackChanges, Page("Details")]
        public string ProgId
        {
            get { return _progId; }
            [UsedImplicitly]
            set { SetProperty2(ref _progId, value, nameof(ProgId)); }
        }

        [TrackChanges, Page("Details")]
        public string Username
        {
            get { return _username; }
            [UsedImplicitly]
            set { SetProperty2(ref _username, value, nameof(Username)); }
        }

        /// <summary>
        /// Whether a password is set, and the new one typed.
        /// </summary>
        public PasswordBlockProperty PasswordBlock { get; }

        public ICommand SelectServerIdCommand { get; }

        /// <summary>
        /// The resource arrives already typed as OpcClientConfig, so no cast is needed here, unlike
        /// the ICSObjectPageViewModel pages.
        /// </summary>
        protected override void Load(CentralServer.OpcClientConfig resource, ObjectResult response)
        {
            Title = resource.Title;
            ServerId = resource.ServerId;
            Host = resource.Host;
            ProgId = resource.ProgId;
            // The resource's User field maps to the Username property.
            Username = resource.User;
            // Only the flag is loaded; the stored password is not shown.
            PasswordBlock.Reset(resource.IsPasswordSet);

            // ResetChanges runs after PasswordBlock.Reset, so the loaded password flag is part of
            // the unchanged baseline as well.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Copies the edited values onto the OpcClientConfig; the request argument is not read.
        /// </summary>
        protected override void BeginSave(CentralServer.OpcClientConfig resource, UpdateRequest request)
        {
            resource.Title = Title;
            resource.ServerId = ServerId;
            resource.Host = Host;
            resource.ProgId = ProgId;
            resource.User = Username;
            // The flag is written whatever its value, so clearing the box saves IsPasswordSet as
            // false.
            resource.IsPasswordSet = PasswordBlock.IsPasswordSet.ValueT;
            // Without the flag the stored password stays as it is.
            if (PasswordBlock.IsPasswordSet.ValueT)
            {
                // Only Password1 is written, and only while the flag is set.
                resource.Password = PasswordBlock.Password1.ValueT;
            }
        }
    }
}
