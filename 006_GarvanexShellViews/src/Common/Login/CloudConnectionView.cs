using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// The cloud server of a cloud connection.
    /// </summary>
    public class CloudConnectionView : ConnectionFieldView<CloudConnectionViewModel>
    {
        public CloudConnectionView()
            : base(Resources.CloudConnectionView_Server_Caption, x => x.ServerUid)
        {
        }
    }
}
