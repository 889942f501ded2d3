namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video analytics page of a channel (see <see cref="VideoAnalyticsDetailViewModel"/>).
    /// </summary>
    public class VideoAnalyticsDetailView : DetailPageView
    {
    }
}
