/*
 * Edits a recording profile whose continuous and alert streams are stored as Streams bit flags.
 * The bool stream properties each read one bit with Has and write it through SetContinuous or
 * SetAlert, and both of these raise a notification for every property so that derived values such
 * as CanAlertLimitFrameRateBeEnabled refresh. Load writes the fields directly, turning a stored
 * frame rate limit of 0 into a cleared check box, and then notifies once. Save clears the alert
 * bits that are also continuous, and writes 0 for any limit whose stream or check box is off.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Streams = CentralServer.RecordingProfile.Streams;

namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    /// <summary>
    /// The recording profile's details page: its title, the streams it records all the time and
    /// on an alert, their frame rate limits, the post-recording interval and whether motion raises
    /// an alert. A stream recorded all the time is not recorded again on an alert.
    /// </summary>
    public class RecordingProfileDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        /// <summary>
        /// [TrackChanges] sits on the flag fields because the bool stream properties over them
        /// carry none, so edits are tracked at the field.
        /// </summary>
        [TrackChanges]
        private Streams _continuous;
        [TrackChanges]
        private Streams _alert;
        private bool _isContinousLimitFrameRateEnabled;
        private double _continousFrameRateLimit;
        private bool _isAlertLimitFrameRateEnabled;
        private double _alertFrameRateLimit;
        private int _postRecordingInterval;
        private bool _isDetectedMotionTriggersAlertEnabled;

        public RecordingProfileDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat,
                              ValidationSeverity.Error);
            // A limit is checked only while it is in force; it must be a positive frame rate.
            AddValidationRule(() => ContinousFrameRateLimit, () => this,
                              x => !x.IsContinousVideoStreamRecordingEnabled || !x.IsContinousLimitFrameRateEnabled || x.ContinousFrameRateLimit > 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0),
                              ValidationSeverity.Error);
            // The alert limit is checked only while CanAlertLimitFrameRateBeEnabled holds and its
            // box is ticked. For example, with video also recorded all the time, any
            // AlertFrameRateLimit passes, and Save writes 0 for it.
            AddValidationRule(() => AlertFrameRateLimit, () => this,
                              x => !x.CanAlertLimitFrameRateBeEnabled || !x.IsAlertLimitFrameRateEnabled || x.AlertFrameRateLimit > 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0),
                              ValidationSeverity.Error);
            // A post-recording interval of 0 passes; only negatives fail.
            AddValidationRule(() => PostRecordingInterval, () => this, x => x.PostRecordingInterval >= 0,
                              x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0),
                              ValidationSeverity.Error);
        }

        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set { SetProperty2(ref _title, value); }
        }

        /// <summary>
        /// Reads and writes only the Video bit of _continuous; the other continuous stream
        /// properties do the same for their own bits.
        /// </summary>
        public bool IsContinousVideoStreamRecordingEnabled
        {
            get { return Has(_continuous, Streams.Video); }
            set { SetContinuous(Streams.Video, value); }
        }

        [TrackChanges]
        public bool IsContinousLimitFrameRateEnabled
        {
            get { return _isContinousLimitFrameRateEnabled; }
            set { SetProperty2(ref _isContinousLimitFrameRateEnabled, value); }
        }

        [TrackChanges]
        public double ContinousFrameRateLimit
        {
            get { return _continousFrameRateLimit; }
            set { SetProperty2(ref _continousFrameRateLimit, value); }
        }

        public bool IsContinousAudioStreamRecordingEnabled
        {
            get { return Has(_continuous, Streams.Audio); }
            set { SetContinuous(Streams.Audio, value); }
        }

        public bool IsContinousMotionSteamRecordingEnabled
        {
            get { return Has(_continuous, Streams.Motion); }
            set { SetContinuous(Streams.Motion, value); }
        }

        public bool IsContinousEventStreamRecordingEnabled
        {
            get { return Has(_continuous, Streams.Events); }
            set { SetContinuous(Streams.Events, value); }
        }

        public bool IsContinousVcaStreamRecordingEnabled
        {
            get { return Has(_continuous, Streams.Vca); }
            set { SetContinuous(Streams.Vca, value); }
        }

        /// <summary>
        /// Only Video and Audio have alert properties, so any other alert bits come only from the
        /// loaded profile and are kept as they are.
        /// </summary>
        public bool IsAlertVideoStreamRecordingEnabled
        {
            get { return Has(_alert, Streams.Video); }
            set { SetAlert(Streams.Video, value); }
        }

        /// <summary>
        /// The alert frame rate limit applies only to video recorded on an alert, not all the time.
        /// </summary>
        public bool CanAlertLimitFrameRateBeEnabled
        {
            // Example: with alert video on and continuous video off this is true; turning
            // continuous video on makes it false.
            get { return IsAlertVideoStreamRecordingEnabled && !IsContinousVideoStreamRecordingEnabled; }
        }

        [TrackChanges]
        public bool IsAlertLimitFrameRateEnabled
        {
            get { return _isAlertLimitFrameRateEnabled; }
            set { SetProperty2(ref _isAlertLimitFrameRateEnabled, value); }
        }

        [TrackChanges]
        public double AlertFrameRateLimit
        {
            get { return _alertFrameRateLimit; }
            set { SetProperty2(ref _alertFrameRateLimit, value); }
        }

        public bool IsAlertAudioStreamRecordingEnabled
        {
            get { return Has(_alert, Streams.Audio); }
            set { SetAlert(Streams.Audio, value); }
        }

        [TrackChanges]
        public int PostRecordingInterval
        {
            get { return _postRecordingInterval; }
            set { SetProperty2(ref _postRecordingInterval, value); }
        }

        [TrackChanges]
        public bool IsDetectedMotionTriggersAlertEnabled
        {
            get { return _isDetectedMotionTriggersAlertEnabled; }
            set { SetProperty2(ref _isDetectedMotionTriggersAlertEnabled, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var profile = (CentralServer.RecordingProfile)resource;
            _title = profile.Title;
            // The flags are loaded as stored, including alert bits that are also continuous; Save
            // clears those.
            _continuous = profile.ContinuousStreams;
            _alert = profile.AlertStreams;
            // A limit of 0 is no limit: its check box starts cleared.
            _isContinousLimitFrameRateEnabled = profile.ContinuousFrameRateLimit > 0;
            _continousFrameRateLimit = profile.ContinuousFrameRateLimit;
            // Same rule as the continuous limit: a stored 0 means the box starts cleared.
            _isAlertLimitFrameRateEnabled = profile.AlertFrameRateLimit > 0;
            _alertFrameRateLimit = profile.AlertFrameRateLimit;
            _postRecordingInterval = profile.PostRecordingInterval;
            _isDetectedMotionTriggersAlertEnabled = profile.MotionTriggersAlert;
            // The loaded values are the baseline, not user edits.
            ResetChanges();
            // The fields were written without notifications, so an empty name announces that every
            // property changed at once.
            OnPropertyChanged(string.Empty);
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var profile = (CentralServer.RecordingProfile)resource;
            profile.Title = Title;
            // Continuous streams are saved unchanged. For example, continuous Video|Audio with
            // alert Video|Motion saves the alert streams as Motion only.
            profile.ContinuousStreams = _continuous;
            // A stream recorded all the time needs no alert recording.
            profile.AlertStreams = _alert & ~_continuous;
            // Example: with continuous video on, the box ticked and a limit of 12.5, the saved
            // limit is 12.5; with the box cleared or video off, it is 0, which Load reads back as
            // no limit.
            profile.ContinuousFrameRateLimit = IsContinousVideoStreamRecordingEnabled && IsContinousLimitFrameRateEnabled ? ContinousFrameRateLimit : 0;
            // The alert limit is written only while CanAlertLimitFrameRateBeEnabled holds, so
            // recording video all the time forces it to 0.
            profile.AlertFrameRateLimit = CanAlertLimitFrameRateBeEnabled && IsAlertLimitFrameRateEnabled ? AlertFrameRateLimit : 0;
            profile.PostRecordingInterval = PostRecordingInterval;
            profile.MotionTriggersAlert = IsDetectedMotionTriggersAlertEnabled;
        }

        /// <summary>
        /// True only when every bit of stream is set in streams; with a single-bit stream this is a
        /// plain bit test.
        /// </summary>
        private static bool Has(Streams streams, Streams stream)
        {
            return (streams & stream) == stream;
        }

        private void SetContinuous(Streams stream, bool value)
        {
            // True sets the bit and false clears it; for example, with _continuous at Video, Audio
            // with true gives Video|Audio, and Video with false gives no bits.
            var streams = value ? _continuous | stream : _continuous & ~stream;
            if (SetField2(ref _continuous, streams))
            {
                // The check boxes and the alert limit follow the continuous streams.
                OnPropertyChanged(string.Empty);
            }
        }

        private void SetAlert(Streams stream, bool value)
        {
            // Works like SetContinuous on _alert; the full notification matters because
            // CanAlertLimitFrameRateBeEnabled reads the alert Video bit.
            var streams = value ? _alert | stream : _alert & ~stream;
            if (SetField2(ref _alert, streams))
            {
                OnPropertyChanged(string.Empty);
            }
        }
    }
}
