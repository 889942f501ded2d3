using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The host of a direct connection.
    /// </summary>
    public class DirectConnectionView : ConnectionFieldView<DirectConnectionViewModel>
    {
        public DirectConnectionView()
            : base(Resources.LoginView1_Server_Caption, x => x.Host)
        {
        }
    }
}
