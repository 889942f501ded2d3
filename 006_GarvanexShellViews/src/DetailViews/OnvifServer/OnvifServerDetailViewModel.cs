/*
 * Binds an ONVIF server's title, enabled flag, host server and listen port, together with the
 * credentials other systems use, to a details page. The constructor sets up the validation rules
 * and a command that picks the hosting Server. Load fills the credentials and properties and then
 * marks them unchanged. Save copies them back onto the same OnvifServer, letting the inherited
 * GetPasswordToSave choose the password that is stored.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    /// <summary>
    /// The details page of an ONVIF server: its title, whether it runs, the server that runs it,
    /// the port it listens on and the credentials other systems sign in with.
    /// </summary>
    public class OnvifServerDetailViewModel : CredentialsPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private bool _isEnabled;
        private int _serverId;
        private int _listenPort;

        public OnvifServerDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // An id of 0 stands for no selection, so this rule fails until a server is picked.
            AddValidationRule(() => ServerId, () => this, x => x.ServerId != 0,
                              x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            AddValidationRule(() => ListenPort, () => this, x => x.ListenPort.IsValidPort(),
                              x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat), ValidationSeverity.Error);
            // The password must be non-empty only while IsSetPassword is true. With the flag
            // false, an empty or null Password passes.
            AddValidationRule(() => Password, () => this, x => !x.IsSetPassword || !string.IsNullOrEmpty(x.Password),
                              x => Resources.Passwordbox_Description_PasswordNotSet, ValidationSeverity.Error);

            // The callback stores the picked id and then calls Update on the view model.
            var command = Utils.CreateSelectResourceCommand<CentralServer.Server>(() => ServerId, x =>
            {
                ServerId = x;
                Update();
            }, false);
            SelectServerCommand = command;
            RegisterCommand(command);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ServerId
        {
            get { return _serverId; }
            set { SetField2(ref _serverId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ListenPort
        {
            get { return _listenPort; }
            set { SetField2(ref _listenPort, value); }
        }

        public ICommand SelectServerCommand { get; }

        /// <summary>
        /// The cast requires an OnvifServer. Credentials are loaded before the other properties,
        /// and ResetChanges follows all of them, so every loaded value counts as the baseline.
        /// </summary>
        public void Load(ICSObject resource, ObjectResult response)
        {
            var onvifServer = (CentralServer.OnvifServer)resource;
            LoadCredentials(onvifServer.IsNew(), onvifServer.Username);
            Title = onvifServer.Title;
            // Enabled is copied exactly as stored, even for a new server.
            IsEnabled = onvifServer.Enabled;
            ServerId = onvifServer.ServerId;
            ListenPort = onvifServer.ListenPort;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var onvifServer = (CentralServer.OnvifServer)resource;
            onvifServer.Title = Title;
            onvifServer.Enabled = IsEnabled;
            onvifServer.ServerId = ServerId;
            onvifServer.ListenPort = ListenPort;
            onvifServer.Username = Username;
            // The stored password is handed to GetPasswordToSave, and its result is what gets
            // written.
            onvifServer.Password = GetPasswordToSave(onvifServer.Password);
        }
    }
}
