using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    /// <summary>
    /// The ONVIF server editor: the server's details page; the channels page and the pages every
    /// resource shares come from the frame.
    /// </summary>
    public class OnvifServerView : CsObjectView
    {
        public OnvifServerView()
        {
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Onvif),
                Activator = () => new ViewWrapper
                {
                    View = new OnvifServerDetailView { ViewModel = new OnvifServerDetailViewModel() },
                    Caption = Resources.Caption_Details
                }
            });
            ViewModel = new OnvifServerViewModel();
        }
    }
}
