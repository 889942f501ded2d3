using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video analytics page of a channel. The analytics rules are edited in the video
    /// analytics editor, which is not in the build yet, so the page holds no settings of its own.
    /// </summary>
    public class VideoAnalyticsDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public void Load(ICSObject resource, ObjectResult response)
        {
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }
}
