/*
 * Edits a server user account on a details page. Load copies a CentralServer.User into tracked
 * properties, clears the change record and updates state, and Save writes them back. The kind of
 * account decides what is editable: external accounts lose the password and edit rights, and
 * system accounts keep their login. Optional dates and the connection limit are shown as a flag
 * plus a value but stored as one value with a sentinel. The password flags keep each other
 * consistent through their setters, and a command draws a new security id and reset token for
 * supervisors.
 */
using System;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.User
{
    /// <summary>
    /// The details page of a user account: login, name, contact, type, whether it may log in, its
    /// password and the dates from and until which it may log in.
    /// </summary>
    public class UserDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _login;
        private string _fullname;
        private string _email;
        private string _phoneNumber;
        private UserTypeManaged _userType;
        private bool _isEnabled;
        /// <summary>
        /// Stays true whenever IsNew is true, because the IsSetPassword setter forces it.
        /// </summary>
        private bool _isSetPassword;
        private string _password;
        /// <summary>
        /// The confirmation entry; it must equal _password while a password is being set, and
        /// neither is ever loaded from the server.
        /// </summary>
        private string _password2;
        private bool _isAccountExpirationTimeSet;
        /// <summary>
        /// Meaningful only while _isAccountExpirationTimeSet is true; otherwise Save sends
        /// DateTime.MinValue whatever this holds.
        /// </summary>
        private DateTime _accountExpirationTime;
        private bool _isAccountLockExpirationTimeSet;
        private DateTime _accountLockExpirationTime;
        private bool _passwordNeverExpires;
        private bool _userMustChangePassword;
        private bool _userCannotChangePassword;
        private bool _neverLockAccountOnBadPassword;
        private int _ptzPriority;
        private TimeSpan _ptzPriorityTimeout;
        private bool _overrideDefaultConnectionLimit;
        /// <summary>
        /// Meaningful only while _overrideDefaultConnectionLimit is true; otherwise Save sends 0.
        /// </summary>
        private int _maximumNumberOfSimultaneousConnections;
        private string _securityId;
        private string _resetToken;

        public UserDetailViewModel()
        {
            // Login may not be null, empty or whitespace only.
            AddValidationRule(() => Login, () => this, x => !string.IsNullOrWhiteSpace(x.Login),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // A new account, or a password being changed, needs a password typed the same twice.
            AddValidationRule(() => Password, () => this, x => !x.IsSetPassword || !string.IsNullOrEmpty(x.Password),
                              x => Resources.Passwordbox_Description_PasswordNotSet, ValidationSeverity.Error);
            // Compared with ==, so with IsSetPassword on, two null entries pass this rule; the
            // rule above is the one that demands a non-empty password.
            AddValidationRule(() => Password2, () => this, x => !x.IsSetPassword || x.Password == x.Password2,
                              x => Resources.UserEditorViewModel_PasswordsDiffer_Error, ValidationSeverity.Error);
            // A null or empty phone number is accepted; only a non-empty one must pass
            // ValidationHelpers.IsValidPhoneNumber.
            AddValidationRule(() => PhoneNumber, () => this, x => string.IsNullOrEmpty(x.PhoneNumber) || ValidationHelpers.IsValidPhoneNumber(x.PhoneNumber),
                              x => string.Format(Resources.GenericValidation_FieldIsNotValidPhoneNumber_ErrorFormat), ValidationSeverity.Error);
            // An overridden connection limit must allow at least one connection.
            AddValidationRule(() => MaximumNumberOfSimultaneousConnections, () => this, x => !x.OverrideDefaultConnectionLimit || x.MaximumNumberOfSimultaneousConnections > 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 1), ValidationSeverity.Error);

            // The command may run only while the edited UserType is Supervisor, so its
            // availability follows the unsaved type on this page, not the stored one.
            var command = new HardCommand(ExecuteGenerateResetTokenCommand, () => UserType == UserTypeManaged.Supervisor);
            GenerateResetTokenCommand = command;
            RegisterCommand(command);
        }

        /// <summary>
        /// Gives the supervisor a new security id and the token that resets it on the devices.
        /// </summary>
        public ICommand GenerateResetTokenCommand { get; }

        /// <summary>
        /// An account from a directory service has no password here, and its login and name are
        /// the directory's.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsPasswordApplicable { get; private set; }

        /// <summary>
        /// False for accounts from a directory service (IsExternal); set in Load.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsEditable { get; private set; }

        /// <summary>
        /// The built-in accounts keep their login.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsLoginEditable { get; private set; }

        /// <summary>
        /// Set from user.IsNew() in Load before IsSetPassword is assigned, because the
        /// IsSetPassword setter reads it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Copied from ExternallyDisabled in Load and never written back by Save.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsDisabledExternally { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Login
        {
            get { return _login; }
            set { SetField2(ref _login, value); }
        }

        /// <summary>
        /// The page title is the login, so setting the title goes through the Login setter and
        /// counts as a login edit.
        /// </summary>
        string ITitleProvider.Title
        {
            get { return Login; }
            set { Login = value; }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Fullname
        {
            get { return _fullname; }
            set { SetField2(ref _fullname, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Email
        {
            get { return _email; }
            set { SetField2(ref _email, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string PhoneNumber
        {
            get { return _phoneNumber; }
            set { SetField2(ref _phoneNumber, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public UserTypeManaged UserType
        {
            get { return _userType; }
            set { SetField2(ref _userType, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        /// <summary>
        /// Whether the password is set on save; always on for a new account.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            // Example: on a new account a call with false still stores true (false || true), so
            // the password cannot be skipped; on an existing account the value is stored as given.
            set { SetField2(ref _isSetPassword, value || IsNew); }
        }

        [NotifyPropertyChanged(false)]
        public string Password
        {
            get { return _password; }
            set { SetField2(ref _password, value); }
        }

        [NotifyPropertyChanged(false)]
        public string Password2
        {
            get { return _password2; }
            set { SetField2(ref _password2, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsAccountExpirationTimeSet
        {
            get { return _isAccountExpirationTimeSet; }
            set { SetField2(ref _isAccountExpirationTimeSet, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public DateTime AccountExpirationTime
        {
            get { return _accountExpirationTime; }
            set { SetField2(ref _accountExpirationTime, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsAccountLockExpirationTimeSet
        {
            get { return _isAccountLockExpirationTimeSet; }
            set { SetField2(ref _isAccountLockExpirationTimeSet, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public DateTime AccountLockExpirationTime
        {
            get { return _accountLockExpirationTime; }
            set { SetField2(ref _accountLockExpirationTime, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool PasswordNeverExpires
        {
            get { return _passwordNeverExpires; }
            set
            {
                SetField2(ref _passwordNeverExpires, value);
                // A user who cannot change the password needs one that never expires.
                if (!value)
                {
                    UserCannotChangePassword = false;
                }
            }
        }

        /// <summary>
        /// Must change and cannot change exclude each other: setting one clears the other.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool UserMustChangePassword
        {
            get { return _userMustChangePassword; }
            set
            {
                SetField2(ref _userMustChangePassword, value);
                // Clearing the other flag passes false, and the UserCannotChangePassword setter
                // acts only on true, so the two setters never call each other in a loop.
                if (value)
                {
                    UserCannotChangePassword = false;
                }
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool UserCannotChangePassword
        {
            get { return _userCannotChangePassword; }
            set
            {
                SetField2(ref _userCannotChangePassword, value);
                // Mirrors UserMustChangePassword: of the two, the last one set to true wins.
                if (value)
                {
                    UserMustChangePassword = false;
                }
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool NeverLockAccountOnBadPassword
        {
            get { return _neverLockAccountOnBadPassword; }
            set { SetField2(ref _neverLockAccountOnBadPassword, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int PtzPriority
        {
            get { return _ptzPriority; }
            // Stored as given; the choices offered come from PtzPriorities.
            set { SetField2(ref _ptzPriority, value); }
        }

        /// <summary>
        /// The priorities offered, 0 to 10, as the PTZ preset action offers them.
        /// </summary>
        public System.Collections.Generic.List<Garvanex.Infrastructure.Utililities.ILookupEntry> PtzPriorities { get; } =
            System.Linq.Enumerable.Range(0, 11).Select(x => (Garvanex.Infrastructure.Utililities.ILookupEntry)new Garvanex.Infrastructure.Utililities.LookupEntry<int>(x, x.ToString())).ToList();

        [TrackChanges, NotifyPropertyChanged(false)]
        public TimeSpan PtzPriorityTimeout
        {
            get { return _ptzPriorityTimeout; }
            set { SetField2(ref _ptzPriorityTimeout, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool OverrideDefaultConnectionLimit
        {
            get { return _overrideDefaultConnectionLimit; }
            set { SetField2(ref _overrideDefaultConnectionLimit, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int MaximumNumberOfSimultaneousConnections
        {
            get { return _maximumNumberOfSimultaneousConnections; }
            set { SetField2(ref _maximumNumberOfSimultaneousConnections, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string SecurityId
        {
            get { return _securityId; }
            set { SetField2(ref _securityId, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string ResetToken
        {
            get { return _resetToken; }
            set { SetField2(ref _resetToken, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // An explicit cast, so any resource that is not a CentralServer.User throws
            // InvalidCastException.
            var user = (CentralServer.User)resource;
            // Assigned first because the IsSetPassword assignment below depends on it.
            IsNew = user.IsNew();
            IsDisabledExternally = user.ExternallyDisabled;
            // An external account gets neither password nor edits; a system account stays editable
            // but keeps its login.
            IsPasswordApplicable = !user.IsExternal;
            IsEditable = !user.IsExternal;
            IsLoginEditable = !user.IsExternal && !user.IsSystemObject;
            Login = user.Title;
            Fullname = user.FullName;
            Email = user.EMail;
            PhoneNumber = user.PhoneNumber;
            UserType = user.UserType;
            IsEnabled = user.Enabled;
            IsSetPassword = IsNew;
            // The password boxes start empty on every load, so entries typed for a previous
            // account do not carry over.
            Password = Password2 = null;
            // DateTime.MinValue stands for "no date": the editor then offers today.
            IsAccountExpirationTimeSet = user.AccountExpirationTime != DateTime.MinValue;
            AccountExpirationTime = IsAccountExpirationTimeSet ? user.AccountExpirationTime : DateTime.Today;
            IsAccountLockExpirationTimeSet = user.AccountLockExpirationTime != DateTime.MinValue;
            AccountLockExpirationTime = IsAccountLockExpirationTimeSet ? user.AccountLockExpirationTime : DateTime.Today;
            // Order matters here. Setting PasswordNeverExpires to false clears
            // UserCannotChangePassword, which is then reassigned from the user. If the stored user
            // has both must-change and cannot-change true, the later cannot-change assignment
            // clears must-change, so only cannot-change survives.
            PasswordNeverExpires = user.PasswordNeverExpires;
            UserMustChangePassword = user.UserMustChangePassword;
            UserCannotChangePassword = user.UserCannotChangePassword;
            NeverLockAccountOnBadPassword = user.NeverLockAccountOnBadPassword;
            PtzPriority = user.PtzPriority;
            PtzPriorityTimeout = user.PtzPriorityTimeout;
            // A stored limit above 0 counts as overridden, and 0 or less means the default.
            // Example: 5 gives override on with 5; 0 gives override off with 0.
            OverrideDefaultConnectionLimit = user.MaximumNumberOfSimultaneousConnections > 0;
            MaximumNumberOfSimultaneousConnections = user.MaximumNumberOfSimultaneousConnections;
            SecurityId = user.SecurityId;
            ResetToken = user.ResetToken;
            // Everything assigned above becomes the unchanged baseline before the state is
            // updated.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// The password goes to the server only when it is being set; the server keeps only its hash.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var user = (CentralServer.User)resource;
            user.Title = Login;
            user.FullName = Fullname;
            user.EMail = Email;
            user.PhoneNumber = PhoneNumber;
            user.UserType = UserType;
            user.Enabled = IsEnabled;
            // Null is sent while IsSetPassword is off.
            user.Password = IsSetPassword ? Password : null;
            // Unset dates go back as DateTime.MinValue, the same sentinel that Load reads.
            user.AccountExpirationTime = IsAccountExpirationTimeSet ? AccountExpirationTime : DateTime.MinValue;
            user.AccountLockExpirationTime = IsAccountLockExpirationTimeSet ? AccountLockExpirationTime : DateTime.MinValue;
            user.PasswordNeverExpires = PasswordNeverExpires;
            user.UserMustChangePassword = UserMustChangePassword;
            user.UserCannotChangePassword = UserCannotChangePassword;
            user.NeverLockAccountOnBadPassword = NeverLockAccountOnBadPassword;
            user.PtzPriority = PtzPriority;
            user.PtzPriorityTimeout = PtzPriorityTimeout;
            // With the override off, 0 is stored whatever was typed; with it on, the validation
            // rule requires a value above 0.
            user.MaximumNumberOfSimultaneousConnections = OverrideDefaultConnectionLimit ? MaximumNumberOfSimultaneousConnections : 0;
            user.SecurityId = SecurityId;
            user.ResetToken = ResetToken;
        }

        private void ExecuteGenerateResetTokenCommand()
        {
            // The id is a new GUID in hyphenated "D" form (36 characters), and the token is a
            // separate GUID in "N" form (32 hex digits, no hyphens). Both reach the user only
            // through Save.
            SecurityId = Guid.NewGuid().ToString("D");
            ResetToken = Guid.NewGuid().ToString("N");
            Update();
        }
    }
}
