namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    /// <summary>
    /// The editor of an ONVIF server: besides the resource pages, its details and the channels it
    /// gives to other systems.
    /// </summary>
    public class OnvifServerViewModel : ResourcePagesViewModel<CentralServer.OnvifServer>
    {
        public OnvifServerViewModel() : base(PageViewType.OnvifChannels)
        {
        }
    }
}
