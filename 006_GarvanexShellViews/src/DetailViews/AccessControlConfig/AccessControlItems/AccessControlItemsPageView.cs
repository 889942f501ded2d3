using CentralServer.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItems
{
    /// <summary>
    /// The page of the system's items: one row per action its items accept, by title.
    /// </summary>
    public class AccessControlItemsPageView : ItemTablePageView<SecurityAction>
    {
        public AccessControlItemsPageView()
            : base(x => x.Title)
        {
        }
    }
}
