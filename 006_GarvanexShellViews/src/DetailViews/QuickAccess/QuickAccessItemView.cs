using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.ViewType_QuickAccess,
                Image = ImageHelper.GetImage16(ImageType.QuickAccess),
                Activator = () => new ViewWrapper
                {
                    View = new QuickAccessItemDetailView { ViewModel = new QuickAccessItemDetailViewModel() },
                    Caption = Resources.ViewType_QuickAccess
                }
            });
            ViewModel = new QuickAccessItemViewModel();
        }
    }
}
