using Garvanex.Infrastructure.Bindings;
using Garvanex.Views;
using static Garvanex.Infrastructure.Validation.ValidationHelpers;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// Edits a direct connection's host.
    /// </summary>
    public class DirectConnectionViewModel : ConnectionFieldViewModel
    {
        public DirectConnectionViewModel()
            : base(ConnectionType.Default)
        {
            // A saved connection names its server: the host must be given, as a valid name or
            // address with an optional port.
            AddValidationRule(
                () => Host,
                () => this,
                x => !string.IsNullOrEmpty(x.Host) && (x.Host.IsValidHostName() || IsValidHostPort(x.Host)),
                x => string.Format(Garvanex.Properties.Resources.GenericValidation_NotValidHost_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        public string Host
        {
            get => ConnectionData.Host;
            set
            {
                ConnectionData.Host = value;
                Update();
            }
        }
    }
}
