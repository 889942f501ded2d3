using System;

namespace CentralServer
{
    /// <summary>
    /// A disk of a server where recordings can be written: its root path and sizes in megabytes.
    /// </summary>
    [Serializable]
    public class RecordingDiskInformation
    {
        public string Path { get; set; }

        public long TotalSpaceMB { get; set; }

        public long FreeSpaceMB { get; set; }
    }
}
