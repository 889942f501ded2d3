/*
 * Wraps a server disk's RecordingDiskInformation for the local directory selector, showing its
 * path and converting its MB sizes to GB.
 */
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// A disk of the server offered for a local directory.
    /// </summary>
    public class LocalDirectoryInfo
    {
        public LocalDirectoryInfo(RecordingDiskInformation recordingDiskInformation)
        {
            RecordingDiskInformation = recordingDiskInformation;
        }

        public RecordingDiskInformation RecordingDiskInformation { get; }

        public string Path => RecordingDiskInformation.Path;

        /// <summary>
        /// Dividing by 1024d gives a double, so 1536 MB shows as 1.5 GB.
        /// </summary>
        public double TotalSpaceGB => RecordingDiskInformation.TotalSpaceMB / 1024d;

        public double FreeSpaceGB => RecordingDiskInformation.FreeSpaceMB / 1024d;
    }
}
