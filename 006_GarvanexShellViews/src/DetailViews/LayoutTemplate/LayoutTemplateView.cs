using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    /// <summary>
    /// The layout template editor: the template's title and grid; the pages every resource shares
    /// come from the frame. The details page makes its own view model over its grid's controller.
    /// </summary>
    public class LayoutTemplateView : CsObjectView
    {
        public LayoutTemplateView()
        {
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.LayoutTemplateView_Text,
                Image = ImageHelper.GetImage16(ImageType.LayoutTemplate),
                Activator = () => new ViewWrapper
                {
                    View = new LayoutTemplateDetailView(),
                    Caption = Resources.LayoutTemplateView_Text
                }
            });
            ViewModel = new LayoutTemplateViewModel();
        }
    }
}
