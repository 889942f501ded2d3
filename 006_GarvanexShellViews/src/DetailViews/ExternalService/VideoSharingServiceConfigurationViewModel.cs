namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The video sharing service page of a server.
    /// </summary>
    public class VideoSharingServiceConfigurationViewModel : PlainPageViewModel
    {
    }
}
