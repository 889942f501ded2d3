using System;
using System.Collections.Generic;

namespace CentralServer.ArchiveStatistic
{
    /// <summary>
    /// The archive kept in a storage: its channels and the streams recorded of each.
    /// </summary>
    [Serializable]
    public class Storage
    {
        public List<StorageChannel> Channels { get; } = new List<StorageChannel>();
    }

    /// <summary>
    /// The archive of one channel in a storage.
    /// </summary>
    [Serializable]
    public class StorageChannel
    {
        public List<StorageStream> Streams { get; } = new List<StorageStream>();
    }

    /// <summary>
    /// The archive of one stream of a channel: the period it covers (OLE Automation dates, 0 when
    /// unknown), how much it recorded and how much of it is protected from deletion.
    /// </summary>
    [Serializable]
    public class StorageStream
    {
        public RecordingStreamTypes Type { get; set; }

        public double BeginTime { get; set; }

        public double EndTime { get; set; }

        /// <summary>
        /// The time the recordings cover.
        /// </summary>
        public TimeSpan Duration { get; set; }

        public long SampleCount { get; set; }

        public long DataSize { get; set; }

        public long ProtectedDataSize { get; set; }

        /// <summary>
        /// The time the protected recordings cover, in seconds.
        /// </summary>
        public long ProtectedInterval { get; set; }
    }
}
