using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Base of the pages that hold credentials the server signs in with elsewhere: a user name and
    /// a password that is stored only when it is being set (always for a new object).
    /// </summary>
    public abstract class CredentialsPageViewModel : GarvanexPageViewModel
    {
        private string _username;
        private bool _isSetPassword;
        private string _password;
        private string _password2;

        /// <summary>
        /// Whether the object is new; a new object always gets a password.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Username
        {
            get { return _username; }
            set { SetField2(ref _username, value); }
        }

        /// <summary>
        /// Whether the password is stored on save; always on for a new object.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsSetPassword
        {
            get { return _isSetPassword; }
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

        /// <summary>
        /// Shows the stored user name with an empty password, which is set for a new object.
        /// </summary>
        protected void LoadCredentials(bool isNew, string username)
        {
            IsNew = isNew;
            Username = username;
            IsSetPassword = isNew;
            Password = Password2 = null;
        }

        /// <summary>
        /// The password to store: the typed one while it is being set, else the stored one.
        /// </summary>
        protected string GetPasswordToSave(string storedPassword)
        {
            return IsSetPassword ? Password : storedPassword;
        }
    }
}
