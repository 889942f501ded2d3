using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    /// <summary>
    /// The quick-access record editor: its details page.
    /// </summary>
    public class QuickAccessItemViewModel : ResourceViewModel<QuickAccessItem>
    {
        public QuickAccessItemViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
