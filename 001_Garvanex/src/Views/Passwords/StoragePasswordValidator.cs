using System;
using System.Linq;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Views.Passwords
{
    /// <summary>
    /// Checks the strength of a storage's encryption password: at least the settings' length,
    /// with letters and digits.
    /// </summary>
    public class StoragePasswordValidator
    {
        private readonly Func<string> _getPassword;

        /// <summary>
        /// The validator of the password that getPassword reads (the target's property gives
        /// its place, for the caller's reading).
        /// </summary>
        public StoragePasswordValidator(ValidatableViewModel target, string propertyName, Func<string> getPassword)
        {
            _getPassword = getPassword;
        }

        public CyberSecuritySettings CyberSecuritySettings { get; set; }

        /// <summary>
        /// Puts the check on the view model's property, so the property shows the error while
        /// the password is too weak.
        /// </summary>
        public void HandlePropertyChanged(ValidatableViewModel viewModel, string propertyName)
        {
            viewModel.AddValidationRule(propertyName, IsStrong, GetMessage);
        }

        private bool IsStrong()
        {
            var password = _getPassword();
            return password.Length >= (CyberSecuritySettings ?? new CyberSecuritySettings()).MinimumPasswordLength
                && password.Any(char.IsLetter) && password.Any(char.IsDigit);
        }

        private string GetMessage()
        {
            return string.Format("The password needs at least {0} characters, with letters and digits.", (CyberSecuritySettings ?? new CyberSecuritySettings()).MinimumPasswordLength);
        }
    }
}
