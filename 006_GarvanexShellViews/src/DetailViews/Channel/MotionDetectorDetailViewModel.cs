using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The motion detector page of a channel: the mode, and for the server's own (software)
    /// detection the interval, the sensitivity and whether the low-resolution stream is used.
    /// </summary>
    public class MotionDetectorDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public const int MinimumSensitivity = 0;
        public const int MaximumSensitivity = 1000;

        private MotionDetectorModes _mode;
        private int _interval;
        private int _sensitivity;
        private bool _isUseLowResolutionStream;

        public MotionDetectorDetailViewModel()
        {
            ApplicableModes = EnumHelpers.GetEnumValues<MotionDetectorModes>().ToList();

            AddValidationRule(() => Sensitivity, () => this, x => !x.IsSensitivityApplicable || x.Sensitivity.IsInRange(MinimumSensitivity, MaximumSensitivity),
                              x => string.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, MinimumSensitivity, MaximumSensitivity), ValidationSeverity.Error);
            AddValidationRule(() => Interval, () => this, x => !x.IsSensitivityApplicable || x.Interval >= 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0), ValidationSeverity.Error);

            var command = new HardCommand(ExecuteShowMotionExclusionGridCommand, () => IsSensitivityApplicable);
            ShowMotionExclusionGridCommand = command;
            RegisterCommand(command);
        }

        /// <summary>
        /// The modes the lookup offers.
        /// </summary>
        public IList<MotionDetectorModes> ApplicableModes { get; }

        public ICommand ShowMotionExclusionGridCommand { get; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public MotionDetectorModes Mode
        {
            get { return _mode; }
            set { SetProperty2(ref _mode, value); }
        }

        /// <summary>
        /// The interval, sensitivity and stream apply only when the server detects motion itself.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsSensitivityApplicable => Mode == MotionDetectorModes.SoftwareHA || Mode == MotionDetectorModes.SoftwareHP;

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Interval
        {
            get { return _interval; }
            set { SetProperty2(ref _interval, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int Sensitivity
        {
            get { return _sensitivity; }
            set
            {
                if (SetProperty2(ref _sensitivity, value))
                {
                    OnPropertyChanged(nameof(Sensitivity2));
                }
            }
        }

        /// <summary>
        /// The sensitivity as the slider shows it: the same value as <see cref="Sensitivity"/>.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public int Sensitivity2
        {
            get { return Sensitivity; }
            set { Sensitivity = value; }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsUseLowResolutionStream
        {
            get { return _isUseLowResolutionStream; }
            set { SetProperty2(ref _isUseLowResolutionStream, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            _mode = channel.MotionDetectorMode;
            _interval = channel.MotionDetectorInterval;
            _sensitivity = channel.MotionDetectorSensitivity;
            _isUseLowResolutionStream = channel.MotionDetectorUseLowResolutionStream;

            // The loaded values are the baseline, not user edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.MotionDetectorMode = Mode;
            channel.MotionDetectorInterval = Interval;
            channel.MotionDetectorSensitivity = Sensitivity;
            channel.MotionDetectorUseLowResolutionStream = IsUseLowResolutionStream;
        }

        /// <summary>
        /// The exclusion grid is drawn over the channel's live video, which needs the video
        /// renderer; this build has none, so the user is told so.
        /// </summary>
        private void ExecuteShowMotionExclusionGridCommand()
        {
            DialogUtils.ShowError(Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureHeader,
                                  Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureMessage,
                                  Resources.MotionDetectorDetailViewModel_ExecuteShowMotionExclusionGridCommand_RendererFailureCaption);
        }
    }
}
