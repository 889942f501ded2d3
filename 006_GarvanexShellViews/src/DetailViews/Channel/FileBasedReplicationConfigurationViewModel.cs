using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// The replication page of a file-based replication channel: how many days back the channel
    /// replicates.
    /// </summary>
    public class FileBasedReplicationConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private int _replicationOffsetDays;

        public FileBasedReplicationConfigurationViewModel()
        {
            AddValidationRule(() => ReplicationOffsetDays, () => this, x => !IsReplicationOffsetUsed || x.ReplicationOffsetDays >= 0,
                x => string.Format(Resources.GenericValidation_FieldCannotBeLessThan_ErrorFormat, 0));
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int ReplicationOffsetDays
        {
            get { return _replicationOffsetDays; }
            set { SetField2(ref _replicationOffsetDays, value); }
        }

        /// <summary>
        /// Whether the channel replicates by the day offset (and so the offset is checked).
        /// </summary>
        protected virtual bool IsReplicationOffsetUsed => true;

        public virtual void Load(ICSObject resource, ObjectResult response)
        {
            ReplicationOffsetDays = ((DeviceChannel)resource).ReplicationOffsetDays;
            ResetChanges();
            UpdateState();
        }

        public virtual void Save(ICSObject resource, UpdateRequest request)
        {
            ((DeviceChannel)resource).ReplicationOffsetDays = ReplicationOffsetDays;
        }
    }
}
