/*
 * Edits the motion detector settings of many channels at once, with each setting held as a
 * nullable value that is null when the channels differ. Load reads the shared values straight into
 * the fields and resets change tracking. The tracked properties then record what the user touched.
 * Apply writes only touched, non-null values to every channel, sends all channels in one update
 * request, and loads again so the form matches the stored state. Both commands are enabled only
 * while something has changed.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector
{
    /// <summary>
    /// How the bulk editor changes the channels' motion detector mode.
    /// </summary>
    public enum MotionDetectorUpdateMode
    {
        /// <summary>
        /// Each channel keeps its mode.
        /// </summary>
        None,
        Disabled,
        Hardware,
        SoftwareHighAccuracy,
        SoftwareHighPerformance,
        /// <summary>
        /// The two combined modes are not in UpdateModes, and ToChannelMode turns them into
        /// Disabled.
        /// </summary>
        HardwareOrSoftwareHighAccuracy,
        HardwareOrSoftwareHighPerformance,
    }

    /// <summary>
    /// The motion detector settings of several channels at once: a value the channels share is
    /// shown, one they don't is empty. Apply writes the values the user gave to every channel and
    /// stores them; Cancel reads the channels again.
    /// </summary>
    public class MotionDetectorEditorViewModel : ChangeableViewModel
    {
        private readonly IList<DeviceChannel> _channels;
        private MotionDetectorUpdateMode? _updateMode;
        private int? _interval;
        private int? _sensitivity;
        private bool? _useLowResolutionStream;

        public MotionDetectorEditorViewModel(IList<DeviceChannel> channels)
        {
            _channels = channels;
            // Both commands exist before Load runs, so their enabled state can be evaluated from
            // the first load.
            this.SetCommand(x => x.ApplyCommand, new HardCommand(ExecuteApplyCommand, () => IsChanged));
            this.SetCommand(x => x.CancelCommand, new HardCommand(Load, () => IsChanged));
            Load();
        }

        /// <summary>
        /// The modes offered: leave each channel's mode, or one of the modes a channel has.
        /// </summary>
        public IList<MotionDetectorUpdateMode> UpdateModes { get; } = new List<MotionDetectorUpdateMode>
        {
            MotionDetectorUpdateMode.None,
            MotionDetectorUpdateMode.Disabled,
            MotionDetectorUpdateMode.Hardware,
            MotionDetectorUpdateMode.SoftwareHighAccuracy,
            MotionDetectorUpdateMode.SoftwareHighPerformance,
        };

        public ICommand ApplyCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        public int ItemCount => _channels.Count;

        public bool IsEnabled => _channels.Count > 0;

        [TrackChanges]
        public MotionDetectorUpdateMode? UpdateMode
        {
            get => _updateMode;
            set => SetProperty2(ref _updateMode, value, nameof(UpdateMode));
        }

        /// <summary>
        /// The server's own detector (software) has the sensitivity settings.
        /// </summary>
        public bool IsSensitivityApplicable => UpdateMode == MotionDetectorUpdateMode.SoftwareHighAccuracy || UpdateMode == MotionDetectorUpdateMode.SoftwareHighPerformance;

        [TrackChanges]
        public int? MdMinimalFrameInterval
        {
            get => _interval;
            set => SetProperty2(ref _interval, value, nameof(MdMinimalFrameInterval));
        }

        [TrackChanges]
        public int? MdSensitivity
        {
            get => _sensitivity;
            set
            {
                if (SetProperty2(ref _sensitivity, value, nameof(MdSensitivity)))
                {
                    // The track bar value depends on MdSensitivity, so its change is raised along
                    // with it.
                    OnPropertyChanged(nameof(MdSensitivity2));
                }
            }
        }

        /// <summary>
        /// The sensitivity as the track bar shows it (0 while the channels differ).
        /// </summary>
        public int MdSensitivity2
        {
            get => MdSensitivity ?? 0;
            // Any track bar move stores a concrete value, which replaces the "channels differ"
            // state.
            set => MdSensitivity = value;
        }

        [TrackChanges]
        public bool? MdUseLowResolutionStream
        {
            get => _useLowResolutionStream;
            set => SetProperty2(ref _useLowResolutionStream, value, nameof(MdUseLowResolutionStream));
        }

        /// <summary>
        /// Reads the channels' shared values; nothing counts as changed.
        /// </summary>
        public void Load()
        {
            var modes = _channels.Select(x => x.MotionDetectorMode).Distinct().ToList();
            // With no channels, or channels in different modes, the mode shows as None, meaning
            // each channel keeps its own.
            _updateMode = modes.Count == 1 ? ToUpdateMode(modes[0]) : MotionDetectorUpdateMode.None;
            // The fields are written directly instead of through the tracked setters; ResetChanges
            // then marks the loaded values as unchanged.
            _interval = GetShared(x => x.MotionDetectorInterval);
            _sensitivity = GetShared(x => x.MotionDetectorSensitivity);
            var lowResolution = _channels.Select(x => x.MotionDetectorUseLowResolutionStream).Distinct().ToList();
            _useLowResolutionStream = lowResolution.Count == 1 ? lowResolution[0] : (bool?)null;
            ResetChanges();
            this.NotifyProperties(true);
            Update();
        }

        private void ExecuteApplyCommand()
        {
            var request = new UpdateRequest();
            foreach (var channel in _channels)
            {
                // A value counts only if the user changed it and it is set; None and null leave
                // each channel's own value.
                if (IsPropertyChanged(nameof(UpdateMode)) && UpdateMode != null && UpdateMode != MotionDetectorUpdateMode.None)
                {
                    channel.MotionDetectorMode = ToChannelMode(UpdateMode.Value);
                }

                if (IsPropertyChanged(nameof(MdMinimalFrameInterval)) && MdMinimalFrameInterval != null)
                {
                    channel.MotionDetectorInterval = MdMinimalFrameInterval.Value;
                }

                if (IsPropertyChanged(nameof(MdSensitivity)) && MdSensitivity != null)
                {
                    channel.MotionDetectorSensitivity = MdSensitivity.Value;
                }

                if (IsPropertyChanged(nameof(MdUseLowResolutionStream)) && MdUseLowResolutionStream != null)
                {
                    channel.MotionDetectorUseLowResolutionStream = MdUseLowResolutionStream.Value;
                }

                // Every channel is added to the request, including one that none of the changed
                // values touched.
                request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            }

            Globals.CurrentSession.DataManager.Update(request);
            // Reloading clears the changed state, which disables both commands until the next
            // edit.
            Load();
        }

        private int? GetShared(System.Func<DeviceChannel, int> value)
        {
            var values = _channels.Select(value).Distinct().ToList();
            // Null when the channels differ or there are none; the single distinct value
            // otherwise.
            return values.Count == 1 ? values[0] : (int?)null;
        }

        private static MotionDetectorUpdateMode ToUpdateMode(MotionDetectorModes mode)
        {
            switch (mode)
            {
                case MotionDetectorModes.Hardware:
                    return MotionDetectorUpdateMode.Hardware;
                case MotionDetectorModes.SoftwareHA:
                    return MotionDetectorUpdateMode.SoftwareHighAccuracy;
                case MotionDetectorModes.SoftwareHP:
                    return MotionDetectorUpdateMode.SoftwareHighPerformance;
                default:
                    // Any mode other than the three mapped ones, including combined modes, is
                    // shown as Disabled.
                    return MotionDetectorUpdateMode.Disabled;
            }
        }

        private static MotionDetectorModes ToChannelMode(MotionDetectorUpdateMode mode)
        {
            switch (mode)
            {
                case MotionDetectorUpdateMode.Hardware:
                    return MotionDetectorModes.Hardware;
                case MotionDetectorUpdateMode.SoftwareHighAccuracy:
                    return MotionDetectorModes.SoftwareHA;
                case MotionDetectorUpdateMode.SoftwareHighPerformance:
                    return MotionDetectorModes.SoftwareHP;
                default:
                    return MotionDetectorModes.Disabled;
            }
        }
    }
}
