/*
 * Holds the Satel Integra connection settings of an access-control configuration in a form that
 * can be edited and validated. ReadConfig copies host, port, user and password state from the
 * resource, decodes the timeout, poll interval and panel address from its parameters, and then
 * marks this state as unchanged. SaveConfig goes the other way: it writes the fields back and
 * re-encodes the three decoded values. The password lives in a PasswordBlockProperty sub-model.
 * Change tracking and validation come from the base class via attributes and rules registered in
 * the constructor.
 */
#region Using Directives

using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

#endregion

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.SatelIntegra
{
    [View(typeof(SatelIntegraConfigView))]
    public class SatelIntegraConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        #region Fields

        private int _connectionTimeout;
        private string _controlPanelAddress;
        private string _host;
        private int _pollInterval;
        private int _port;
        private string _username;

        #endregion

        #region Properties
        
        [TrackChanges]
        public string Host
        {
            get { return _host; }
            [UsedImplicitly]
            set { SetProperty2(ref _host, value, nameof(Host)); }
        }

        /// <summary>
        /// Raises no change notification and is set only by ReadConfig.
        /// </summary>
        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsNew { get; private set; }


        /// <summary>
        /// Created once in the constructor; with sub-property tracking, edits inside the block
        /// count as changes of this view model.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.SubPropertyChanges)]
        public PasswordBlockProperty PasswordBlock { get; }

        [TrackChanges]
        public int Port
        {
            get { return _port; }
            [UsedImplicitly]
            set { SetProperty2(ref _port, value, nameof(Port)); }
        }

        [TrackChanges]
        public string Username
        {
            get { return _username; }
            [UsedImplicitly]
            set { SetProperty2(ref _username, value, nameof(Username)); }
        }


        [TrackChanges]
        public string ControlPanelAddress
        {
            get { return _controlPanelAddress; }
            [UsedImplicitly]
            set { SetProperty2(ref _controlPanelAddress, value, nameof(ControlPanelAddress)); }
        }


        [TrackChanges]
        public int ConnectionTimeout
        {
            get { return _connectionTimeout; }
            [UsedImplicitly]
            set { SetProperty2(ref _connectionTimeout, value, nameof(ConnectionTimeout)); }
        }


        [TrackChanges]
        public int PollInterval
        {
            get { return _pollInterval; }
            [UsedImplicitly]
            set { SetProperty2(ref _pollInterval, value, nameof(PollInterval)); }
        }

        #endregion

        #region Constructors

        public SatelIntegraConfigViewModel()
        {
            PasswordBlock = new PasswordBlockProperty();
            RegisterSubModel(() => PasswordBlock);

            // Each rule pairs a property with a check on this instance and a message. For example,
            // a ConnectionTimeout of 90 fails the 5 to 60 check, and a PollInterval of 45 fails
            // the 1 to 30 check.
            AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host), x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            AddValidationRule(() => ConnectionTimeout, () => this, x => ValidationHelpers.IsInRange(x.ConnectionTimeout, 5, 60), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            AddValidationRule(() => PollInterval, () => this, x => ValidationHelpers.IsInRange(x.PollInterval, 1, 30), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));

        }

        #endregion

        public void ReadConfig(CentralServer.AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;
            PasswordBlock.Reset(resource.IsPasswordSet);

            var parameters = ParameterHelper.DecodeAsAccessControlSatelConfig(resource);
            ConnectionTimeout = (int)parameters.ConnectionTimeoutInSeconds;
            PollInterval = (int)parameters.PollIntervalInSeconds;
            ControlPanelAddress = parameters.ControlPanelAddress;

            IsNew = resource.IsNew();
            // The default port is applied after loading but before ResetChanges, so a new entry
            // opens on 80 without being marked as changed.
            if (IsNew) Port = 80;

            // Makes the values just loaded the baseline, so only later edits count as changes.
            ResetChanges();
            UpdateState();
        }

        public void SaveConfig(CentralServer.AccessControlConfig resource)
        {
            resource.AccessControlType = AccessControlTypes.SatelIntegra;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;

            // Equals accepts a boxed or null check box value. The password is copied only when the
            // box is checked; otherwise the resource's Password is left as it was.
            if (Equals(PasswordBlock.IsPasswordSet.Value, true))
                resource.Password = (string)PasswordBlock.Password1.Value;

            // The parameters start as those decoded from the resource. The three values are set on
            // them and then encoded back into it. The int values are cast to uint here, and
            // ReadConfig casts them back.
            var parameters = ParameterHelper.DecodeAsAccessControlSatelConfig(resource);
            parameters.ConnectionTimeoutInSeconds = (uint)ConnectionTimeout;
            parameters.PollIntervalInSeconds = (uint)PollInterval;
            parameters.ControlPanelAddress = ControlPanelAddress;

            ParameterHelper.Encode(parameters, resource);
        }
    }
}
