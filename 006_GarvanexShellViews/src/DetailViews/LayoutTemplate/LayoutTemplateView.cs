using Garvanex.Shell.Properties;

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
            AddPage(PageViewType.Details, ImageType.LayoutTemplate, Resources.LayoutTemplateView_Text,
                () => new LayoutTemplateDetailView());
            ViewModel = new LayoutTemplateViewModel();
        }
    }
}
