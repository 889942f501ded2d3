using System;
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// A channel page that holds only the title its editor gives it: the settings it names are
    /// made on the device, so nothing from it goes into the channel.
    /// </summary>
    public abstract class TitledPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;

        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }

    /// <summary>
    /// The view of a <see cref="TitledPageViewModel"/>: its header shows the title.
    /// </summary>
    public abstract class TitledPageView : DetailPageView
    {
        protected TitledPageView(Type viewModelType)
        {
            Name = GetType().Name;
            ViewModelType = viewModelType;
            ViewModelBinding += TitledPageView_ViewModelBinding;
        }

        private void TitledPageView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.AddOneWayBinding(Header, x => x.Text, (TitledPageViewModel)ViewModel, x => x.Title);
        }
    }

    /// <summary>
    /// The audio configuration page of a channel.
    /// </summary>
    public class AudioConfigurationViewModel : TitledPageViewModel
    {
    }

    public class AudioConfigurationView : TitledPageView
    {
        public AudioConfigurationView() : base(typeof(AudioConfigurationViewModel))
        {
        }
    }

    /// <summary>
    /// The video configuration page of a channel.
    /// </summary>
    public class VideoConfigurationMapViewModel : TitledPageViewModel
    {
    }

    public class VideoConfigurationView : TitledPageView
    {
        public VideoConfigurationView() : base(typeof(VideoConfigurationMapViewModel))
        {
        }
    }
}
