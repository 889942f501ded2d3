/*
 * Edits the settings of one RiscoLightSys access-control configuration through a WinForms view and
 * its view model. ReadConfig loads the host and port from the resource, plus the command timeout,
 * remote id and access code decoded from its parameters, then marks that state as unchanged. When
 * a view model is bound, the view wires five editors to those properties, passes the editor
 * captions to the view model and registers an error display. SaveConfig writes the properties back
 * into the resource and re-encodes its parameters. Unbinding clears the bindings the view added.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Validation;
using CentralServer;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.RiscoLightSys
{
    public partial class RiscoLightSysConfigView : GarvanexXtraView
    {
        public RiscoLightSysConfigView()
        {
            InitializeComponent();

            ViewModelType = typeof(RiscoLightSysConfigViewModel);

            // These handlers run only when a view model is attached or detached, so the bindings
            // below are made per view model and not in the constructor.
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        #region Event Handlers

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RiscoLightSysConfigViewModel) ViewModel;

            // With OnPropertyChanged the view model property is updated as soon as the editor
            // value changes, not only when focus leaves the editor.
            ControlBindings.AddBinding(_host.Edit, c => c.EditValue, viewModel, vm => vm.Host, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_port.Edit, c => c.EditValue, viewModel, vm => vm.Port, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_remoteId.Edit, c => c.EditValue, viewModel, vm => vm.RemoteId, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            ControlBindings.AddBinding(_remoteAccessCode.Edit, c => c.EditValue, viewModel, vm => vm.RemoteAccessCode, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            // Unlike the other four editors, the command timeout binds through TextEdit rather
            // than Edit.
            ControlBindings.AddBinding(_commandTimeOut.TextEdit, c => c.EditValue, viewModel, vm => vm.CommandTimeout, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            // The keys match the property names passed to SetProperty2, so each property is paired
            // with the caption the user sees.
            viewModel.FieldNames["Host"] = _host.Caption;        
            viewModel.FieldNames["Port"] = _port.Caption;
            viewModel.FieldNames["RemoteAccessCode"] = _remoteAccessCode.Caption;
            viewModel.FieldNames["RemoteId"] = _remoteId.Caption;
            viewModel.FieldNames["CommandTimeout"] = _commandTimeOut.Caption;

            // Registered after the bindings and field names are in place, with the view model as
            // its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = viewModel});
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clears the bindings added when the view model was bound, so a later binding does not
            // add a second set.
            ControlBindings.Clear();
        }

        #endregion
    }

    [View(typeof(RiscoLightSysConfigView))]
    public class RiscoLightSysConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        private int _commandTimeout;
        private string _host;
        private int _port;
        private string _remoteAccessCode;
        private string _remoteId;

        public RiscoLightSysConfigViewModel()
        {
            // Host and port must pass the host and port checks, and the remote id and access code
            // must not be blank; CommandTimeout has no rule, so any int is accepted.
            AddValidationRule(() => Host, () => this, x => x.Host.IsValidHostName(), x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port, () => this, x => x.Port.IsValidPort(), x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            AddValidationRule(() => RemoteId, () => this, x => !string.IsNullOrWhiteSpace(x.RemoteId), x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
            AddValidationRule(() => RemoteAccessCode, () => this, x => !string.IsNullOrWhiteSpace(x.RemoteAccessCode), x => string.Format(Resources.GenericValidation_FieldIsEmpty_ErrorFormat));
        }

        #region Display

        [TrackChanges]
        public string RemoteId
        {
            get { return _remoteId; }
            [UsedImplicitly] set { SetProperty2(ref _remoteId, value, "RemoteId"); }
        }

        [TrackChanges]
        public int CommandTimeout
        {
            get { return _commandTimeout; }
            [UsedImplicitly] set { SetProperty2(ref _commandTimeout, value, "CommandTimeout"); }
        }

        [TrackChanges]
        public string Host
        {
            get { return _host; }
            [UsedImplicitly] set { SetProperty2(ref _host, value, "Host"); }
        }

        [TrackChanges]
        public string RemoteAccessCode
        {
            get { return _remoteAccessCode; }
            [UsedImplicitly] set { SetProperty2(ref _remoteAccessCode, value, "RemoteAccessCode"); }
        }

        /// <summary>
        /// Set only by ReadConfig, through the private setter.
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges]
        public int Port
        {
            get { return _port; }
            [UsedImplicitly] set { SetProperty2(ref _port, value, "Port"); }
        }

        #endregion

        #region IAccessControlConfigViewModel Members

        /// <summary>
        /// ResetChanges runs after every property is assigned, including the forced port, so the
        /// loaded values become the baseline for change tracking.
        /// </summary>
        public void ReadConfig(CentralServer.AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;

            var parameters = ParameterHelper.DecodeAsAccessControlRiscoLightSysConfig(resource);

            CommandTimeout = parameters.CommandTimeoutInSeconds;
            RemoteAccessCode = parameters.RemoteAccessCode;
            RemoteId = parameters.RemoteId;
            IsNew = resource.IsNew();

            // A new resource gets port 1000 whatever its stored port is; for example, a stored
            // port of 0 is shown as 1000.
            if (IsNew)
                Port = 1000;

            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// The stored parameters are decoded first, their three fields overwritten, then encoded
        /// back into the same resource. No validation runs here.
        /// </summary>
        public void SaveConfig(CentralServer.AccessControlConfig resource)
        {
            resource.AccessControlType = AccessControlTypes.RiscoLightSys;
            resource.Host = Host;
            resource.Port = Port;

            var parameters = ParameterHelper.DecodeAsAccessControlRiscoLightSysConfig(resource);

            parameters.CommandTimeoutInSeconds = CommandTimeout;
            parameters.RemoteAccessCode = RemoteAccessCode;
            parameters.RemoteId = RemoteId;

            ParameterHelper.Encode(parameters, resource);
        }

        #endregion
    }
}
