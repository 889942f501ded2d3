using CentralServer;
using Garvanex.Shell.Views.DetailViews.GenericGroup;
using Garvanex.Shell.Views.DetailViews.Shared.GroupDetail;

namespace Garvanex.Shell.Views.DetailViews.Server.OAuth
{
    /// <summary>
    /// The editor of an OAuth 2 identity provider the central server signs users in through: its
    /// title, on the generic title page. The server's authentication providers page creates them.
    /// </summary>
    public class OAuth2AuthProviderView : CsObjectView
    {
        public OAuth2AuthProviderView()
        {
            AddDetailsPage(ImageType.AuthStore, () => new GroupDetailPageView<OAuth2AuthProvider> { ViewModel = new GroupDetailPageViewModel<OAuth2AuthProvider>() });
            ViewModel = new GenericGroupViewModel<OAuth2AuthProvider>();
        }
    }
}
