using Garvanex.Infrastructure.Bindings;
using Garvanex.Serialization.Serializable;
using static Garvanex.Controls.UserControls.GarvanexViewHeaderControl;

namespace Garvanex.Shell.Views.Common.AdministratorConnection
{
    /// <summary>
    /// How the user signs in: with a user name and password, or through an identity provider.
    /// </summary>
    public enum AuthorizationType
    {
        Password,
        OAuth,
    }

    /// <summary>
    /// The end of a login dialog: the connection to open, and whether the other dialog was asked for.
    /// </summary>
    public class LoginDialogResult : ViewDialogResult
    {
        public LoginDialogResult()
            : base(false)
        {
        }

        public ConnectionData ConnectionData { get; set; }

        /// <summary>
        /// The other login dialog the user switched to; null when the dialog ended otherwise.
        /// </summary>
        public LoginViewKind? ViewKind { get; set; }

        /// <summary>
        /// A dialog closed without OK asks for no other dialog unless its switch sets ViewKind
        /// again.
        /// </summary>
        public override void Reset()
        {
            base.Reset();
            ViewKind = null;
        }
    }
}
