using System;
using CentralServer;
using CentralServer.ArchiveStatistic;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    /// <summary>
    /// A row of the archive statistics grid: the archive of one stream type in a storage.
    /// </summary>
    public class ArchiveStatsEntryGridItem
    {
        public ArchiveStatsEntryGridItem(AggregatedStorageData data)
        {
            RecordingStreamType = data.StreamType;
            BeginTime = data.BeginTime;
            EndTime = data.EndTime;
            DataDuration = data.DataDuration;
            DataSize = data.DataSize;
            ProtectedInterval = TimeSpan.FromSeconds(data.ProtectedInterval);
            ProtectedDataSize = data.ProtectedDataSize;
        }

        public ImageType ImageType => ImageType.Stream;

        public RecordingStreamTypes RecordingStreamType { get; }

        public DateTime? BeginTime { get; }

        public DateTime? EndTime { get; }

        /// <summary>
        /// The period from the first to the last recording; null while either end is unknown.
        /// </summary>
        public TimeSpan? Duration => EndTime - BeginTime;

        /// <summary>
        /// The time the recordings cover, which gaps make shorter than the period.
        /// </summary>
        public TimeSpan DataDuration { get; }

        public long DataSize { get; }

        /// <summary>
        /// The size recorded per day of recordings; null before a recording covers any time.
        /// </summary>
        public long? DataSizePerDay => DataDuration > TimeSpan.Zero ? (long)(DataSize / DataDuration.TotalDays) : (long?)null;

        public TimeSpan ProtectedInterval { get; }

        public long ProtectedDataSize { get; }
    }
}
