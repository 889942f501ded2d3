using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    /// <summary>
    /// The editor of an ONVIF server: besides the resource pages, its details and the channels it
    /// gives to other systems.
    /// </summary>
    public class OnvifServerViewModel : ResourceViewModel<CentralServer.OnvifServer>
    {
        public OnvifServerViewModel() : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.OnvifChannels));
        }
    }
}
