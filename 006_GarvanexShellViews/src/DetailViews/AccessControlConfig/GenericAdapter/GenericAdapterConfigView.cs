/*
 * Edits the connection settings of a generic access control adapter. The view binds each editor
 * two-way to the view model, pushing changes on every property change, and maps property names to
 * editor captions. It drops all bindings on unbinding. The view model is filled by ReadConfig from
 * an access control resource, using plain fields plus an encoded parameter block, with defaults
 * for a new resource, and is then treated as unchanged. Validation rules guard host, port and both
 * time values, and SaveConfig writes everything back.
 */
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.GenericAdapter {
    public partial class GenericAdapterConfigView : Garvanex.Controls.Controls.GarvanexXtraView {
        /// <summary>
        /// InitializeComponent runs first so the editor fields exist before the binding handler,
        /// hooked up below, touches them. ViewModelType names the view model class this view works
        /// with.
        /// </summary>
        public GenericAdapterConfigView() {
            InitializeComponent();

            ViewModelType = typeof (GenericAdapterConfigViewModel);

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }


        private void View_ViewModelBinding(object sender,
                                           System.EventArgs e) {
            // A view model of any other type makes this cast throw InvalidCastException.
            var viewModel = (GenericAdapterConfigViewModel) ViewModel;

            ControlBindings.AddBinding (_host.Edit, c => c.EditValue, viewModel, m => m.Host, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding (_port.Edit, c => c.EditValue, viewModel, m => m.Port, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding (_username.Edit, c => c.EditValue, viewModel, m => m.Username, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            // The password editor binds to the PasswordBlock sub-model rather than to the view
            // model. Its check box goes to IsPasswordSet and only its first text box to Password1,
            // since re-entry is switched off in the designer.
            ControlBindings.AddBinding (_password.CheckEdit, c => c.EditValue, viewModel.PasswordBlock, m => m.IsPasswordSet.Value, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding (_password.TextEdit, c => c.EditValue, viewModel.PasswordBlock, m => m.Password1.Value, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding (_connectionTimeout.Edit, c => c.EditValue, viewModel, m => m.ConnectionTimeout, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding (_tempUnlockTime.Edit, c => c.EditValue, viewModel, m => m.TempUnlockTime, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding (_https.Edit, c => c.EditValue, viewModel, m => m.Secure, null, null, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // Keys match the view model's property names, so each property maps to the caption the
            // user sees on its editor. The password has no entry.
            viewModel.FieldNames["Host"] = _host.Caption;
            viewModel.FieldNames["Port"] = _port.Caption;
            viewModel.FieldNames["Username"] = _username.Caption;
            viewModel.FieldNames["ConnectionTimeout"] = _connectionTimeout.Caption;
            viewModel.FieldNames["TempUnlockTime"] = _tempUnlockTime.Caption;
            viewModel.FieldNames["Secure"] = _https.Caption;

            // Registered after every binding exists, with the view model as its data source.
            ControlBindings.Register (new Garvanex.Controls.Helpers.DxPropertyErrorManager (this) {
                DataSource = viewModel,
            });

        }


        private void View_ViewModelUnbinding(object sender,
                                             System.EventArgs e) {
            // Removing the bindings lets the next ViewModelBinding add a fresh set without
            // stacking on the old ones.
            ControlBindings.Clear();
        }
    }

    [Garvanex.Infrastructure.Bindings.View (typeof (GenericAdapterConfigView))]
    public class GenericAdapterConfigViewModel : Garvanex.Infrastructure.Bindings.ChangeableViewModel, IAccessControlConfigViewModel {
        /// <summary>
        /// Backing fields start at zero, null and false, and ReadConfig replaces them when a
        /// resource is loaded.
        /// </summary>
        private int _connectionTimeout = 0;
        private string _host = null;
        private int _port = 0;

        private bool _secure = false;
        private int _tempUnlockTime = 0;
        private string _username = null;

        /// <summary>
        /// Registering PasswordBlock as a sub-model matches its SubModel change-tracking option, so
        /// password edits count as changes of this view model. Each rule below names a property,
        /// the object to test, and the predicate and message used for it.
        /// </summary>
        public GenericAdapterConfigViewModel() {
            PasswordBlock = new Garvanex.Infrastructure.Bindings.PasswordBlockProperty();
            RegisterSubModel (() => PasswordBlock);

            AddValidationRule (() => Host,
                               () => this,
                               x => Garvanex.Infrastructure.Validation.ValidationHelpers.IsValidHostName (x.Host),
                               x => string.Format (Garvanex.Shell.Properties.Resources.GenericValidation_Field_NotValidHost_ErrorFormat));

            AddValidationRule (() => Port,
                               () => this,
                               x => Garvanex.Infrastructure.Validation.ValidationHelpers.IsValidPort (x.Port),
                               x => string.Format (Garvanex.Shell.Properties.Resources.GenericValidation_Field_NotValidPort_ErrorFormat));

            // The unlock time is checked against bounds 1 and 3600 and the connection timeout
            // below against 0 and 60. Both use the same out-of-range message.
            AddValidationRule (() => TempUnlockTime,
                               () => this,
                               x => Garvanex.Infrastructure.Validation.ValidationHelpers.IsInRange (x.TempUnlockTime,
                                                                                               1,
                                                                                               3600),
                               x => string.Format (Garvanex.Shell.Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

            AddValidationRule (() => ConnectionTimeout,
                               () => this,
                               x => Garvanex.Infrastructure.Validation.ValidationHelpers.IsInRange (x.ConnectionTimeout,
                                                                                               0,
                                                                                               60),
                               x => string.Format (Garvanex.Shell.Properties.Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        /// <summary>
        /// Each setter stores through SetProperty2, passing the property's name as a string, so
        /// renaming the property means updating that string too.
        /// </summary>
        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public int TempUnlockTime {
            get {
                return _tempUnlockTime;
            }
            [Garvanex.Infrastructure.Annotations.UsedImplicitly]
            set {
                SetProperty2 (ref _tempUnlockTime, value, "TempUnlockTime");
            }
        }

        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public int ConnectionTimeout {
            get {
                return _connectionTimeout;
            }
            [Garvanex.Infrastructure.Annotations.UsedImplicitly]
            set {
                SetProperty2 (ref _connectionTimeout, value, "ConnectionTimeout");
            }
        }

        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public string Host {
            get {
                return _host;
            }
            [Garvanex.Infrastructure.Annotations.UsedImplicitly]
            set {
                SetProperty2 (ref _host, value, "Host");
            }
        }
        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public bool Secure {
            get {
                return _secure;
            }
            [Garvanex.Infrastructure.Annotations.UsedImplicitly]
            set {
                SetProperty2 (ref _secure, value, "Secure");
            }
        }

        /// <summary>
        /// IsNew raises no property-changed notification yet is still change-tracked, and only
        /// ReadConfig sets it.
        /// </summary>
        [Garvanex.Infrastructure.Bindings.NotifyPropertyChanged (false)]
        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public bool IsNew { get; private set; }

        [Garvanex.Infrastructure.Bindings.TrackChanges (Garvanex.Infrastructure.Bindings.TrackChangesDetectionOptions.SubModel)]
        public Garvanex.Infrastructure.Bindings.PasswordBlockProperty PasswordBlock { get; private set; }

        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public int Port {
            get {
                return _port;
            }
            [Garvanex.Infrastructure.Annotations.UsedImplicitly]
            set {
                SetProperty2 (ref _port, value, "Port");
            }
        }

        [Garvanex.Infrastructure.Bindings.TrackChanges]
        public string Username {
            get {
                return _username;
            }
            [Garvanex.Infrastructure.Annotations.UsedImplicitly]
            set {
                SetProperty2 (ref _username, value, "Username");
            }
        }

        /// <summary>
        /// Plain fields come straight from the resource, while the timeouts and Secure come from
        /// its encoded adapter parameters.
        /// </summary>
        public void ReadConfig (CentralServer.AccessControlConfig resource) {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;

            PasswordBlock.Reset (resource.IsPasswordSet);

            var config = CentralServer.ParameterHelper.DecodeAsAccessControlGenericAdapterConfig (resource);

            // The uint values are cast to int unchecked, so anything above int.MaxValue, say
            // 4294967295, comes out as -1.
            ConnectionTimeout = ( int ) config.ConnectionTimeoutSeconds;
            TempUnlockTime = ( int ) config.TempUnlockSeconds;
            Secure = config.Secure;

            IsNew = resource.IsNew();

            // A new resource gets Port 80 and 10 for both times, overriding the decoded values. A
            // saved resource with Port 443 keeps 443.
            if ( IsNew ) {
                Port = 80;
                ConnectionTimeout = 10;
                TempUnlockTime = 10;
            }

            // Resetting after the defaults makes the loaded or defaulted values the unchanged
            // baseline, so opening a new resource does not count as an edit.
            ResetChanges();
            UpdateState();
        }

        public void SaveConfig (CentralServer.AccessControlConfig resource) {
            // The type is set to GenericAdapter on every save, whatever the resource held before.
            resource.AccessControlType = CentralServer.AccessControlTypes.GenericAdapter;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;

            // object.Equals compares against boxed true, so a null or false flag skips this and
            // leaves the resource's existing password untouched.
            if ( object.Equals (PasswordBlock.IsPasswordSet.Value, true) ) {
                resource.Password = ( string ) PasswordBlock.Password1.Value;
            }

            // Adapter-specific values go into the resource's encoded parameters, the counterpart
            // of DecodeAsAccessControlGenericAdapterConfig in ReadConfig.
            CentralServer.ParameterHelper.Encode (new CentralServer.AccessControlGenericAdapterConfig {
                                           ConnectionTimeoutSeconds   = ( uint ) ConnectionTimeout,
                                           TempUnlockSeconds = ( uint ) TempUnlockTime,
                                           Secure            = Secure,
                                       },
                                       resource);
        }
    }
}
