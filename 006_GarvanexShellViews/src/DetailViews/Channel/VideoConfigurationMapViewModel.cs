using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The video configuration page of a channel. It holds only the title its editor gives it;
    /// the channel's video is set on the device, so nothing from this page goes into the object.
    /// </summary>
    public class VideoConfigurationMapViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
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
}
