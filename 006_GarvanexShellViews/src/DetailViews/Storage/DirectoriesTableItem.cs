using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    /// <summary>
    /// A row of the storage directories table: the directory and, for a local one, its disk.
    /// </summary>
    public class DirectoriesTableItem : ValidatableGridItem
    {
        public DirectoriesTableItem(StorageDirectoryData directoryData, bool isNew)
            : base(null)
        {
            DirectoryData = directoryData;
            IsNew = isNew;
        }

        public StorageDirectoryData DirectoryData { get; set; }

        /// <summary>
        /// The disk the local directory lies on, when known.
        /// </summary>
        public RecordingDiskInformation RecordingDiskInfo { get; set; }

        /// <summary>
        /// Whether the directory is not yet in the table (it is being added).
        /// </summary>
        public bool IsNew { get; set; }

        public string Path => DirectoryData.Directory.Path;

        public double QuotaGB => DirectoryData.QuotaGB;

        public int StorageId => DirectoryData.Directory.StorageId;
    }
}
