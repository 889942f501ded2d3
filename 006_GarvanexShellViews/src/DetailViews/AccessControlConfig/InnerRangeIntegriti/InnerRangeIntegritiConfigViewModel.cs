/*
 * Keeps an editable copy of one connection's settings between ReadConfig, which loads them from an
 * AccessControlConfig, and SaveConfig, which writes them back. Each editable property is tracked
 * for changes. ReadConfig resets tracking only after loading and applying defaults, so only later
 * edits count. Validation rules are registered once in the constructor and checked against the
 * current property values.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.InnerRangeIntegriti
{
    using CentralServer;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Annotations;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Validation;
    using Garvanex.Shell.Properties;
    using System;

    /// <summary>
    /// Edits one AccessControlConfig of type InnerRangeIntegriti. Host, port, user and password go
    /// into the resource's own fields. Path prefix, API key, timeouts and the secure flag are encoded
    /// into the same resource through ParameterHelper.
    /// </summary>
    [View(typeof(InnerRangeIntegritiConfigView))]
    public class InnerRangeIntegritiConfigViewModel : ChangeableViewModel, IAccessControlConfigViewModel
    {
        private string _apiKey;
        private int _connectionTimeout;
        private string _host;
        private string _pathPrefix;
        private int _port;
        private bool _secure;
        private int _tempUnlockTime;
        private string _username;

        public InnerRangeIntegritiConfigViewModel()
        {
            // Registering the password block as a sub-model lets its own edits count as changes,
            // matching the DetectSubModel option on the property.
            PasswordBlock = new PasswordBlockProperty();
            base.RegisterSubModel(() => this.PasswordBlock);

            base.AddValidationRule(() => Host, () => this, x => ValidationHelpers.IsValidHostName(x.Host), x => string.Format(Resources.GenericValidation_Field_NotValidHost_ErrorFormat));
            base.AddValidationRule(() => Port, () => this, x => ValidationHelpers.IsValidPort(x.Port), x => string.Format(Resources.GenericValidation_Field_NotValidPort_ErrorFormat));
            // 0xe10 is 3600, so the unlock time is checked against one second up to an hour. The
            // timeout rule below is checked against 0 and 60.
            base.AddValidationRule(() => TempUnlockTime, () => this, x => ValidationHelpers.IsInRange<int>(x.TempUnlockTime, 1, 0xe10), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
            base.AddValidationRule(() => ConnectionTimeout, () => this, x => ValidationHelpers.IsInRange<int>(x.ConnectionTimeout, 0, 60), x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
        }

        public void ReadConfig(AccessControlConfig resource)
        {
            Host = resource.Host;
            Port = resource.Port;
            Username = resource.User;
            // Only the set or unset state reaches the password block; the stored password text is
            // never read back.
            PasswordBlock.Reset(resource.IsPasswordSet);

            AccessControlInnerRangeConfig config = ParameterHelper.DecodeAsAccessControlInnerRangeConfig(resource);
            PathPrefix = config.PathPrefix;
            ApiKey = config.ApiKey;
            ConnectionTimeout = (int) config.ConnectionTimeoutSeconds;
            TempUnlockTime = (int) config.TempUnlockSeconds;
            Secure = config.Secure;
            IsNew = resource.IsNew();
            // Applied after decoding so they replace the decoded values for a new resource: port
            // 80 (0x50), connection timeout 10 and unlock time 10, all within their rules.
            if (IsNew)
            {
                Port = 0x50;
                ConnectionTimeout = 10;
                TempUnlockTime = 10;
            }
            // Coming after the defaults, this keeps a new resource from opening already marked as
            // changed.
            base.ResetChanges();
            base.UpdateState();
        }

        public void SaveConfig(AccessControlConfig resource)
        {
            // Stamped on every save, so the resource ends up with this type whatever type it had
            // before.
            resource.AccessControlType = AccessControlTypes.InnerRangeIntegriti;
            resource.Host = Host;
            resource.Port = Port;
            resource.User = Username;
            // When the box is unchecked, resource.Password is left as it was, so saving without
            // retyping keeps the stored password. object.Equals also returns false for a null
            // Value instead of throwing.
            if (object.Equals(PasswordBlock.IsPasswordSet.Value, true))
            {
                resource.Password = (string) PasswordBlock.Password1.Value;
            }
            AccessControlInnerRangeConfig accessConfig = new AccessControlInnerRangeConfig();
            accessConfig.PathPrefix = PathPrefix;
            accessConfig.ApiKey = ApiKey;
            accessConfig.ConnectionTimeoutSeconds = (uint)ConnectionTimeout; 
            accessConfig.TempUnlockSeconds = (uint) TempUnlockTime;
            accessConfig.Secure = Secure;
            // A new settings object is built on every save, so only the five values set here are
            // encoded.
            ParameterHelper.Encode(accessConfig, resource);
        }

        /// <summary>
        /// The name string given to each setter must match the FieldNames key the view registers
        /// for it.
        /// </summary>
        [TrackChanges]
        public string PathPrefix
        {
            get => this._pathPrefix;
            [UsedImplicitly] 
            set => base.SetProperty2<string>(ref this._pathPrefix, value, "PathPrefix");
        }

        [TrackChanges]
        public string ApiKey
        {
            get => this._apiKey;
            [UsedImplicitly]
            set => base.SetProperty2<string>(ref this._apiKey, value, "ApiKey");
        }

        [TrackChanges]
        public int TempUnlockTime
        {
            get => this._tempUnlockTime;
            [UsedImplicitly] 
            set => base.SetProperty2<int>(ref this._tempUnlockTime, value, "TempUnlockTime");
        }

        [TrackChanges]
        public int ConnectionTimeout
        {
            get => this._connectionTimeout;
            [UsedImplicitly] 
            set => base.SetProperty2<int>(ref this._connectionTimeout, value, "ConnectionTimeout");
        }

        [TrackChanges]
        public string Host
        {
            get => this._host;
            [UsedImplicitly] 
            set => base.SetProperty2<string>(ref this._host, value, "Host");
        }

        /// <summary>
        /// Set only in ReadConfig, and raises no change notification.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Assigned once in the constructor, so the view's bindings to PasswordBlock keep pointing
        /// at the same object.
        /// </summary>
        [TrackChanges(TrackChangesDetectionOptions.DetectSubModel)]
        public PasswordBlockProperty PasswordBlock { get; private set; }

        [TrackChanges]
        public int Port
        {
            get => this._port;
            [UsedImplicitly]
            set => base.SetProperty2<int>(ref this._port, value, "Port");
        }

        [TrackChanges]
        public string Username
        {
            get => this._username;
            [UsedImplicitly]
            set => base.SetProperty2<string>(ref this._username, value, "Username");
        }

        [TrackChanges]
        public bool Secure
        {
            get => this._secure;
            [UsedImplicitly] 
            set => base.SetProperty2<bool>(ref this._secure, value, "Secure");
        }
    }
}
