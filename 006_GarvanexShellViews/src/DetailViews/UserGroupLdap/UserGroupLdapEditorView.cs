namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    /// <summary>
    /// The LDAP user group editor: its details page, then the pages every resource shares.
    /// </summary>
    public class UserGroupLdapView : CsObjectView
    {
        public UserGroupLdapView()
        {
            AddDetailsPage(ImageType.UserGroupLdap, () => new LdapGroupDetailView { ViewModel = new LdapGroupDetailViewModel() });
            ViewModel = new ResourcePagesViewModel<CentralServer.UserGroupLdap>();
        }
    }
}
