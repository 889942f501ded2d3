using System.ComponentModel;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The dewarp page of a channel: how its lens's picture is flattened, and for a panomorph
    /// lens the lens type and the mount.
    /// </summary>
    public class DewarpConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private DewarpTypes _dewarpType;
        private int _lensType;
        private MountTypes _mountType;

        public DewarpConfigurationViewModel()
        {
            var command = new HardCommand(ExecuteShowFisheyeConfigurationCommand, () => DewarpType == DewarpTypes.FishEye || DewarpType == DewarpTypes.FishEye2);
            ShowFisheyeConfigurationCommand = command;
            RegisterCommand(command);
        }

        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value); }
        }

        /// <summary>
        /// The panomorph lens types the lens lookup offers. The client knows no lens catalog, so
        /// it lists none; a stored lens type is still shown (the lookup keeps values not in its list).
        /// </summary>
        public BindingList<ILookupEntry> PanamorphLensList { get; } = new BindingList<ILookupEntry>();

        public ICommand ShowFisheyeConfigurationCommand { get; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public DewarpTypes DewarpType
        {
            get { return _dewarpType; }
            set { SetProperty2(ref _dewarpType, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int LensType
        {
            get { return _lensType; }
            set { SetProperty2(ref _lensType, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public MountTypes MountType
        {
            get { return _mountType; }
            set { SetProperty2(ref _mountType, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            _dewarpType = channel.DewarpType;
            _lensType = channel.DewarpLensType;
            _mountType = channel.DewarpMountType;

            // The loaded values are the baseline, not user edits.
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// The lens and mount apply to a panomorph lens only; for another type they are kept as
        /// they were, so switching back restores them.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.DewarpType = DewarpType;
            if (DewarpType == DewarpTypes.Panamorph)
            {
                channel.DewarpLensType = LensType;
                channel.DewarpMountType = MountType;
            }
        }

        /// <summary>
        /// The fisheye circle is set over the channel's live video, which needs the video
        /// renderer; this build has none, so the user is told so.
        /// </summary>
        private void ExecuteShowFisheyeConfigurationCommand()
        {
            DialogUtils.ShowError(Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader,
                                  Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage,
                                  Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption);
        }
    }
}
