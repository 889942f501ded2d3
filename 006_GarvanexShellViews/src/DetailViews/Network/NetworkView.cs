using Garvanex.Shell.ViewModels.DetailViewModels.Network;

namespace Garvanex.Shell.Views.DetailViews.Network
{
    /// <summary>
    /// The network editor: its details page, then the pages every resource shares.
    /// </summary>
    public class NetworkView : CsObjectView
    {
        public NetworkView()
        {
            AddDetailsPage(ImageType.Network, () => new NetworkDetailView { ViewModel = new NetworkDetailViewModel() });
            ViewModel = new ResourcePagesViewModel<CentralServer.Network>();
        }
    }
}
