using System;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video configuration page of a channel: its header shows the view model's title.
    /// </summary>
    public class VideoConfigurationView : DetailPageView
    {
        public VideoConfigurationView()
        {
            Name = "VideoConfigurationView";
            ViewModelType = typeof(VideoConfigurationMapViewModel);
            ViewModelBinding += VideoConfigurationView_ViewModelBinding;
        }

        private void VideoConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (VideoConfigurationMapViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(Header, x => x.Text, viewModel, x => x.Title);
        }
    }
}
