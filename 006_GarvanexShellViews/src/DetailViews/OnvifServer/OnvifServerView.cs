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
            AddDetailsPage(ImageType.Onvif, () => new OnvifServerDetailView { ViewModel = new OnvifServerDetailViewModel() });
            ViewModel = new OnvifServerViewModel();
        }
    }
}
