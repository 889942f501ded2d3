using System;

namespace CentralServer.ArchiveStatistic
{
    /// <summary>
    /// The state of a storage's recording disk as its server reports it; sizes in megabytes, 0
    /// when not reported.
    /// </summary>
    [Serializable]
    public class RecordingDiskStatus
    {
        /// <summary>
        /// The server's error code of the disk; 0 when it works.
        /// </summary>
        public int ErrorCode { get; set; }

        public int FreeSpaceMB { get; set; }

        public int TotalSpaceMB { get; set; }

        public int QuotaMB { get; set; }

        public int UsedSpaceMB { get; set; }

        public string Path { get; set; }

        public bool IsEncryptionEnabled { get; set; }

        /// <summary>
        /// When the disk was last available, as an OLE Automation date.
        /// </summary>
        public double LastAvailabilityTime { get; set; }

        /// <summary>
        /// The disk's queue length; -1 when not reported.
        /// </summary>
        public int DiskQueueLength { get; set; }
    }
}
