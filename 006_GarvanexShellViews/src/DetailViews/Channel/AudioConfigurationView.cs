using System;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The audio configuration page of a channel: its header shows the view model's title.
    /// </summary>
    public class AudioConfigurationView : DetailPageView
    {
        public AudioConfigurationView()
        {
            Name = "AudioConfigurationView";
            ViewModelType = typeof(AudioConfigurationViewModel);
            ViewModelBinding += AudioConfigurationView_ViewModelBinding;
        }

        private void AudioConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (AudioConfigurationViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(Header, x => x.Text, viewModel, x => x.Title);
        }
    }
}
