/*
 * Edits the legacy access control settings, one tracked property per field. ReadConfig copies
 * host, port and user from the configuration resource and the rest from its decoded legacy block,
 * then resets change tracking. SaveConfig writes them back the same way and re-encodes the block
 * into the resource. The validation rules check a field only for the types that use it: host and
 * port for every type but Make, an API key for AccessControlGallaher and Pelco, and a client id
 * for Moxa.
 */
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Legacy
{
    /// <summary>
    /// The settings of the six system types that share one set of fields; the view shows the
    /// fields of the type it serves, and the rules check only those.
    /// </summary>
    [View(typeof(LegacyConfigView))]
    public class LegacyConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        private string _apiKey;
        private string _clientCertificateThumbprint;
        private string _clientId;
        private string _host;
        private string _instance;
        private bool _isHttps;
        private bool _isIntegrationLicense;
        private int _port;
        private string _username;

        public LegacyConfigViewModel(AccessControlTypes accessControlType)
        {
            AccessControlType = accessControlType;
            // The password block is registered as a sub-model, and PasswordBlock is tracked with
            // the SubModel option, so edits inside the block are followed together with this
            // model.
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);

            // Each rule passes outright for a type that does not use the field. For Make, for
            // example, Host and Port never show an error whatever they hold.
            AddValidationRule(() => Host, () => this, x => !x.UsesHost || ValidationHelpers.IsValidHostName(x.Host),
                x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port, () => this, x => !x.UsesHost || ValidationHelpers.IsValidPort(x.Port),
                x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // An API key made only of whitespace fails just like a null or empty one.
            AddValidationRule(() => ApiKey, () => this, x => !x.UsesApiKey || !string.IsNullOrWhiteSpace(x.ApiKey),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
            // Only Moxa requires a client id; for other types ClientId is still read and saved but
            // never checked.
            AddValidationRule(() => ClientId, () => this, x => x.AccessControlType != AccessControlTypes.Moxa || !string.IsNullOrWhiteSpace(x.ClientId),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        /// <summary>
        /// The type whose fields the view shows.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public AccessControlTypes AccessControlType { get; }

        [TrackChanges]
        public string Host
        {
            get => _host;
            [UsedImplicitly]
            set => SetProperty2(ref _host, value);
        }

        [TrackChanges]
        public int Port
        {
            get => _port;
            [UsedImplicitly]
            set => SetProperty2(ref _port, value);
        }

        [TrackChanges]
        public string Instance
        {
            get => _instance;
            [UsedImplicitly]
            set => SetProperty2(ref _instance, value);
        }

        [TrackChanges]
        public string ApiKey
        {
            get => _apiKey;
            [UsedImplicitly]
            set => SetProperty2(ref _apiKey, value);
        }

        /// <summary>
        /// The thumbprint of the certificate the server presents; the server sets it, the view
        /// only shows it.
        /// </summary>
        public string ClientCertificateThumbprint
        {
            get => _clientCertificateThumbprint;
            // Private and untracked: ReadConfig fills it from the decoded block, and SaveConfig
            // never writes it.
            private set => SetProperty2(ref _clientCertificateThumbprint, value);
        }

        [TrackChanges]
        public string ClientId
        {
            get => _clientId;
            [UsedImplicitly]
            set => SetProperty2(ref _clientId, value);
        }

        [TrackChanges]
        public bool IsHttps
        {
            get => _isHttps;
            [UsedImplicitly]
            set => SetProperty2(ref _isHttps, value);
        }

        [TrackChanges]
        public bool IsIntegrationLicense
        {
            get => _isIntegrationLicense;
            [UsedImplicitly]
            set => SetProperty2(ref _isIntegrationLicense, value);
        }

        [TrackChanges]
        public string Username
        {
            get => _username;
            [UsedImplicitly]
            set => SetProperty2(ref _username, value);
        }

        [TrackChanges(TrackChangesDetectionOptions.SubModel)]
        public PasswordBlockProperty PasswordBlock { get; }

        /// <summary>
        /// Every type but the instance-based one connects to a host and port.
        /// </summary>
        private bool UsesHost => AccessControlType != AccessControlTypes.Make;

        /// <summary>
        /// Only these two types require an API key.
        /// </summary>
        private bool UsesApiKey => AccessControlType == AccessControlTypes.AccessControlGallaher || AccessControlType == AccessControlTypes.Pelco;

        public void ReadConfig(CentralServer.AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;
            // Only whether a password is stored is passed to the block, never the password itself.
            PasswordBlock.Reset(resource.IsPasswordSet);

            // Fields beyond the common columns live in an encoded legacy block in the resource;
            // this decodes them here, and SaveConfig encodes them back.
            var config = resource.DecodeAsAccessControlLegacyConfig();
            Instance = config.Instance;
            ApiKey = config.ApiKey;
            ClientCertificateThumbprint = config.ClientCertificateThumbprint;
            ClientId = config.ClientId;
            IsHttps = config.IsHttps;
            IsIntegrationLicense = config.IsIntegrationLicense;

            // Reset after every field is set, so the values just read form the unchanged baseline.
            ResetChanges();
            UpdateState();
        }

        public void SaveConfig(CentralServer.AccessControlConfig resource)
        {
            // The type is written on every save, so the resource always takes the type this page
            // was created for.
            resource.AccessControlType = AccessControlType;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;
            // The stored password changes only when the user ticked the box and typed one.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string)PasswordBlock.Password1.Value;
            }

            // The block is decoded from the resource again rather than built anew, so the
            // thumbprint, which this page never sets, is encoded back unchanged.
            var config = resource.DecodeAsAccessControlLegacyConfig();
            config.Instance = Instance;
            config.ApiKey = ApiKey;
            config.ClientId = ClientId;
            config.IsHttps = IsHttps;
            config.IsIntegrationLicense = IsIntegrationLicense;
            // Without this step only the common columns of the resource would change.
            config.Encode(resource);
        }
    }
}
