using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    /// <summary>
    /// The quick-access record editor: its details page.
    /// </summary>
    public class QuickAccessItemViewModel : ResourcePagesViewModel<QuickAccessItem>
    {
    }
}
