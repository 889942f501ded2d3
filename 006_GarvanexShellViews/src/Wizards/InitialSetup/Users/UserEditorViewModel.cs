using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users
{
    /// <summary>
    /// The initial setup's editor of one user of its list: login, full name, e-mail, whether the
    /// user may log in, and the password (which a new user must be given). The user changes only
    /// on Apply, which then raises <see cref="Applied"/>; Cancel raises <see cref="Cancelled"/>.
    /// </summary>
    public class UserEditorViewModel : ChangeableViewModel
    {
        private User _user;
        private string _login;
        private string _fullName;
        private string _email;
        private bool _isEnabled;
        private bool _isSetPassword;
        private string _password;
        private string _password2;

        public UserEditorViewModel()
        {
            ApplyCommand = new HardCommand(ExecuteApplyCommand, () => _user != null);
            RegisterCommand(ApplyCommand);
            CancelCommand = new HardCommand(() => Cancelled?.Invoke(this, EventArgs.Empty));
            RegisterCommand(CancelCommand);
            AddValidationRule(() => Login, () => this, x => !string.IsNullOrWhiteSpace(x.Login),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // A new user, or a password being changed, needs a password typed the same twice.
            AddValidationRule(() => Password, () => this, x => !x.IsSetPassword || !string.IsNullOrEmpty(x.Password),
                              x => Resources.Passwordbox_Description_PasswordNotSet, ValidationSeverity.Error);
            AddValidationRule(() => Password2, () => this, x => !x.IsSetPassword || x.Password == x.Password2,
                              x => Resources.UserEditorViewModel_PasswordsDiffer_Error, ValidationSeverity.Error);
        }

        /// <summary>
        /// Raised when Apply has written the user.
        /// </summary>
        public event EventHandler Applied;

        public event EventHandler Cancelled;

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        /// <summary>
        /// The user edited; setting it reads its values and starts a clean edit.
        /// </summary>
        public User User
        {
            get { return _user; }
            set
            {
                _user = value;
                Read();
            }
        }

        /// <summary>
        /// A user not in the list yet (its id is below one).
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// While set, the login follows the full name as it is typed; the view clears it when the
        /// user leaves the name.
        /// </summary>
        public bool IsTitleSynchronizedWithName { get; set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Login
        {
            get { return _login; }
            set
            {
                if (SetField2(ref _login, value))
                {
                    IsTitleSynchronizedWithName = false;
                }
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string FullName
        {
            get { return _fullName; }
            set
            {
                if (SetField2(ref _fullName, value) && IsTitleSynchronizedWithName)
                {
                    SetField2(ref _login, value);
                }
            }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Email
        {
            get { return _email; }
            set { SetField2(ref _email, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        /// <summary>
        /// Whether the password is being set; always so for a new user.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
            set { SetField2(ref _isSetPassword, value || IsNew); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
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

        private void Read()
        {
            IsNew = _user != null && _user.Id < 1;
            _login = _user?.Title;
            _fullName = _user?.FullName;
            _email = _user?.EMail;
            _isEnabled = _user?.Enabled ?? false;
            _isSetPassword = IsNew;
            _password = _password2 = null;
            // A new user's login is made from the name until the user types one.
            IsTitleSynchronizedWithName = IsNew && string.IsNullOrEmpty(_login);
            ResetChanges();
            OnPropertyChanged(string.Empty);
            UpdateState();
        }

        private void ExecuteApplyCommand()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            _user.Title = Login;
            _user.FullName = FullName;
            _user.EMail = Email;
            _user.Enabled = IsEnabled;
            // The password is written only when it is being set.
            if (IsSetPassword)
            {
                _user.Password = Password;
            }

            Applied?.Invoke(this, EventArgs.Empty);
            Read();
        }
    }
}
