using System;

namespace CentralServer.ArchiveStatistic
{
    /// <summary>
    /// The archive of one stream type in a storage, summed over its channels: the earliest begin,
    /// the latest end and the totals.
    /// </summary>
    public class AggregatedStorageData
    {
        public RecordingStreamTypes StreamType { get; set; }

        public DateTime? BeginTime { get; set; }

        public DateTime? EndTime { get; set; }

        public TimeSpan DataDuration { get; set; }

        public long SampleCount { get; set; }

        public long DataSize { get; set; }

        public long ProtectedDataSize { get; set; }

        /// <summary>
        /// The time the protected recordings cover, in seconds.
        /// </summary>
        public long ProtectedInterval { get; set; }
    }
}
