namespace Garvanex.Shell.Views.DetailViews.ExternalService
{
    /// <summary>
    /// The video sharing service page of a server; it shows a
    /// <see cref="VideoSharingServiceConfigurationViewModel"/>.
    /// </summary>
    public class VideoSharingServiceConfigurationView : DetailPageView
    {
    }
}
