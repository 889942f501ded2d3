using System.Collections.Generic;
using CentralServer;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video analytics page of a channel. The analytics rules are edited in the video
    /// analytics editor, which is not in the build yet, so the page holds no settings of its own
    /// and gives the overlay editor no rules and no object classes.
    /// </summary>
    public class VideoAnalyticsDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, VideoAnalyticsViewModel.IVideoOverlaysSource
    {
        /// <summary>
        /// The object classes the channel's analytics detect, offered to its rules.
        /// </summary>
        public IList<string> AvailableClasses { get; } = new List<string>();

        public void Load(ICSObject resource, ObjectResult response)
        {
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        bool VideoAnalyticsViewModel.IVideoOverlaysSource.Load(VideoAnalyticsViewModel model)
        {
            return false;
        }

        void VideoAnalyticsViewModel.IVideoOverlaysSource.Save(VideoAnalyticsViewModel model)
        {
        }
    }
}
