using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.WebPage
{
    /// <summary>
    /// The web page editor: the page's details; the pages every resource shares come from the
    /// frame.
    /// </summary>
    public class WebPageView : CsObjectView
    {
        public WebPageView()
        {
            AddPage(PageViewType.Details, ImageType.WebPage, Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton,
                () => new WebPageDetailView { ViewModel = new WebPageDetailViewModel() });
            ViewModel = new WebPageViewModel();
        }
    }
}
