// Stand-in for the cloud sign-in (not rebuilt here): the cloud is not available, so no cloud server can be selected.
using System.Threading.Tasks;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// A cloud connection: the cloud server it reaches (ServerUid). Selecting a cloud server
    /// answers that the cloud is not available.
    /// </summary>
    public class CloudConnectionViewModel : ConnectionFieldViewModel
    {
        public CloudConnectionViewModel()
            : base(ConnectionType.Cloud)
        {
        }

        [NotifyPropertyChanged(false)]
        public string ServerUid
        {
            get => ConnectionData.ServerUid;
            set
            {
                ConnectionData.ServerUid = value;
                Update();
            }
        }

        /// <summary>
        /// Tells the user that the cloud is not available and answers false: no server selected.
        /// </summary>
        public Task<bool> SelectCloudServerAsync()
        {
            DialogUtils.ShowWarning(Resources.CloudConnectionViewModel_NotAvailable);
            return Task.FromResult(false);
        }
    }
}
