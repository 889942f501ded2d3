using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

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
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton,
                Image = ImageHelper.GetImage16(ImageType.WebPage),
                Activator = () => new ViewWrapper
                {
                    View = new WebPageDetailView { ViewModel = new WebPageDetailViewModel() },
                    Caption = Resources.GarvanexObjectView_GetDefaultViewInfo_WebPage_configuraton
                }
            });
            ViewModel = new WebPageViewModel();
        }
    }
}
