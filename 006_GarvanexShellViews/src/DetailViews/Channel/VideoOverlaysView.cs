using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video overlays page of a channel: its header shows the view model's title, and a
    /// button opens the overlay editor over the channel's video.
    /// </summary>
    public class VideoOverlaysView : DetailPageView
    {
        private readonly GarvanexSimpleButton _showVideoOverlayView;

        public VideoOverlaysView()
        {
            Name = "VideoOverlaysView";
            _showVideoOverlayView = new GarvanexSimpleButton { Name = "_showVideoOverlayView", Text = "Edit the video overlays", AutoSize = true, Dock = DockStyle.Top };
            Panel.Controls.Add(_showVideoOverlayView);
            ViewModelType = typeof(VideoOverlaysViewModel);
            ViewModelBinding += VideoOverlaysView_ViewModelBinding;
        }

        private void VideoOverlaysView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (VideoOverlaysViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(Header, x => x.Text, viewModel, x => x.Title);
            ControlBindings.AddCommandBinding(_showVideoOverlayView, viewModel.ShowVideoOverlayViewCommand);
        }
    }
}
