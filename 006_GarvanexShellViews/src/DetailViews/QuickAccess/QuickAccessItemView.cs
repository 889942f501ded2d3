using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    /// <summary>
    /// The quick-access record editor: the record's details; the pages every resource shares come
    /// from the frame.
    /// </summary>
    public class QuickAccessItemView : CsObjectView
    {
        public QuickAccessItemView()
        {
            AddPage(PageViewType.Details, ImageType.QuickAccess, Resources.ViewType_QuickAccess,
                () => new QuickAccessItemDetailView { ViewModel = new QuickAccessItemDetailViewModel() });
            ViewModel = new QuickAccessItemViewModel();
        }
    }
}
