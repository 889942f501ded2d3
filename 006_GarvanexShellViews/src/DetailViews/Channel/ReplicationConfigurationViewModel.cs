/*
 * Holds the replication settings of a replication channel: the alert-recording values plus the
 * day-offset and file-based settings the base class handles. Load copies the four alert values
 * from a DeviceChannel and then hands the same object to the base Load. Save writes them back,
 * then calls the base Save. IsReplicationOffsetUsed ties the two modes together: the offset counts
 * only while alert recording is off.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The replication page of a replication channel: either alert recording (the intervals
    /// around an alert and the most alerts kept) or replication by a day offset.
    /// </summary>
    public class ReplicationConfigurationViewModel : FileBasedReplicationConfigurationViewModel
    {
        /// <summary>
        /// The alert-recording switch and its three values; the values are kept even while the
        /// switch is off.
        /// </summary>
        private bool _alertRecording;
        private int _preAlertRecordingInterval;
        private int _postAlertRecordingInterval;
        private int _maximalAlertEventCount;

        public ReplicationConfigurationViewModel()
        {
            // The alert fields are checked only while alert recording is on, as only then are they shown.
            AddValidationRule(() => PreAlertRecordingInterval, () => this, x => !x.AlertRecording || x.PreAlertRecordingInterval >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
            // With alert recording off, every rule passes, so a pre-alert interval of -5 blocks
            // nothing until the switch is turned on.
            AddValidationRule(() => PostAlertRecordingInterval, () => this, x => !x.AlertRecording || x.PostAlertRecordingInterval >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
            // The count must be at least 1, not 0 like the intervals, so 0 is rejected while alert
            // recording is on.
            AddValidationRule(() => MaximalAlertEventCount, () => this, x => !x.AlertRecording || x.MaximalAlertEventCount >= 1,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 1));
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool AlertRecording
        {
            get { return _alertRecording; }
            set { SetField2(ref _alertRecording, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int PreAlertRecordingInterval
        {
            get { return _preAlertRecordingInterval; }
            set { SetField2(ref _preAlertRecordingInterval, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int PostAlertRecordingInterval
        {
            get { return _postAlertRecordingInterval; }
            set { SetField2(ref _postAlertRecordingInterval, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int MaximalAlertEventCount
        {
            get { return _maximalAlertEventCount; }
            set { SetField2(ref _maximalAlertEventCount, value); }
        }

        /// <summary>
        /// The two modes are exclusive: turning AlertRecording on switches the base class's
        /// replication offset off, and turning it off switches the offset back on.
        /// </summary>
        protected override bool IsReplicationOffsetUsed => !AlertRecording;

        /// <summary>
        /// The cast throws InvalidCastException for anything other than a DeviceChannel. The page's
        /// own fields are set first, and base.Load runs last with the same resource and response.
        /// </summary>
        public override void Load(ICSObject resource, ObjectResult response)
        {
            var channel = (DeviceChannel)resource;
            AlertRecording = channel.AlertRecording;
            PreAlertRecordingInterval = channel.PreAlertRecordingInterval;
            PostAlertRecordingInterval = channel.PostAlertRecordingInterval;
            MaximalAlertEventCount = channel.MaximalAlertEventCount;
            base.Load(resource, response);
        }

        /// <summary>
        /// All four alert values are written even when alert recording is off, so values the user
        /// entered are stored unchanged; the base settings are saved last.
        /// </summary>
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            var channel = (DeviceChannel)resource;
            channel.AlertRecording = AlertRecording;
            channel.PreAlertRecordingInterval = PreAlertRecordingInterval;
            channel.PostAlertRecordingInterval = PostAlertRecordingInterval;
            channel.MaximalAlertEventCount = MaximalAlertEventCount;
            base.Save(resource, request);
        }
    }
}
