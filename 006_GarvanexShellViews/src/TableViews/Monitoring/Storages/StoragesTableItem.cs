/*
 * Builds one row of the storage monitoring table from a server storage, the owning server's
 * status, the recording disk's status and the archive statistics. The constructor copies and
 * converts the disk figures and raises a quota warning. It derives the row status, filters
 * warnings against a per-object ignore list and appends the remaining warning texts to
 * Information. Per-stream-type archive totals are computed only on the first read of StorageData.
 */
namespace Garvanex.Shell.Views.TableViews.Monitoring.Storages
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using CentralServer;
    using CentralServer.ArchiveStatistic;

    using Garvanex.Controls.Grids.Helpers;
    using Garvanex.Data;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Helpers;

    public class StoragesTableItem : MonitoringTableItem
    {
        /// <summary>
        /// Stays null until StorageData is first read, then caches the aggregation result.
        /// </summary>
        private Dictionary<RecordingStreamTypes, AggregatedStorageData> _aggregatedStorageData;
        private readonly Storage _asStorage;

        public StoragesTableItem(
            ServerStorage storage,
            ServerStatus serverStatus,
            RecordingDiskStatus recordingDiskStatus,
            Storage asStorage,
            bool showWarnings,
            Dictionary<CsId, WarningType[]> ignoredWarnings)
            : base(storage)
        {
            AllWarnings = new List<Warning>();
            ActiveWarnings = new List<Warning>();
            ImageType = ImageType.Resource;
            Title = storage.GetDisplayTitle();

            // Takes the server id from the status when one is given, otherwise from the storage.
            ServerId = serverStatus?.ResourceId ?? storage.ServerId;

            StatusTime = serverStatus?.StatusTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();

            _asStorage = asStorage;

            if (recordingDiskStatus != null)
            {
                // A disk value of zero is treated as unknown and stored as null. Megabyte counts
                // are cast to long? before multiplying, so the multiplication is done in long. For
                // example, 2048 MB becomes 2147483648 bytes.
                ErrorCode = recordingDiskStatus.ErrorCode == 0 ? null : (int?)recordingDiskStatus.ErrorCode;
                Information = recordingDiskStatus.ErrorCode != 0 ? recordingDiskStatus.ErrorCode.FormatWith(Globals.Formatters.ResultFormatter) : null;
                FreeSpace = recordingDiskStatus.FreeSpaceMB == 0 ? null : (long?)recordingDiskStatus.FreeSpaceMB * 1048576L;
                TotalSpace = recordingDiskStatus.TotalSpaceMB == 0 ? null : (long?)recordingDiskStatus.TotalSpaceMB * 1048576L;
                Quota = recordingDiskStatus.QuotaMB == 0 ? null : (long?)recordingDiskStatus.QuotaMB * 1048576L;
                UsedSpace = recordingDiskStatus.UsedSpaceMB == 0 ? null : (long?)recordingDiskStatus.UsedSpaceMB * 1048576L;
                Path = recordingDiskStatus.Path;
                // The ratio is null unless both values are known. For example, 50 GB free of 200
                // GB gives 0.25.
                FreeSpaceRatio = FreeSpace != null && TotalSpace != null ? FreeSpace / (float)TotalSpace : null;
                IsEncrypted = recordingDiskStatus.IsEncryptionEnabled;
                LastAvailableTime = recordingDiskStatus.LastAvailabilityTime.FromAODate().ConvertToNullIfInvalidOrZero().FromServerToUiTime();

                // A queue length of -1 leaves DiskQueueLength null.
                if (recordingDiskStatus.DiskQueueLength != -1)
                {
                    DiskQueueLength = recordingDiskStatus.DiskQueueLength;
                }

                // Warns when free plus used space is below 80% of the quota. For example, with a
                // 100 GB quota, 30 GB free and 40 GB used give 70 GB, which is below 80 GB. If
                // Quota is null the comparison is false, so no warning is raised.
                if (FreeSpace != null && UsedSpace != null && (FreeSpace + UsedSpace) < Quota * 0.8)
                    AllWarnings.Add(new Warning(WarningType.NotEnoughSpaceForQuota));
            }

            // A missing server or disk status gives Unknown. A non-zero disk error code gives
            // Critical. Otherwise the status is Ok.
            if (serverStatus == null || recordingDiskStatus == null)
                UpdateStatus(TableItemStatus.Unknown);
            else if (recordingDiskStatus.ErrorCode != 0)
                UpdateStatus(TableItemStatus.Critical);
            else
            {
                const TableItemStatus status = TableItemStatus.Ok;
                Status = status;
                UpdateStatus(status);
            }

            if (showWarnings)
            {
                // Warnings are matched to the ignore list by this object's CsId. No ignore list,
                // or no entry for this object, makes every raised warning active. An entry that
                // contains WarningType.All leaves none active.
                if (ignoredWarnings != null)
                {
                    var storageIgnoredWarnings = ignoredWarnings.GetValueOrDefault(CsObject.GetCsId());
                    if(storageIgnoredWarnings!= null)
                    {
                        var ignore = new HashSet<WarningType>(storageIgnoredWarnings);

                        if (!ignore.Contains(WarningType.All))
                            foreach (var warning in AllWarnings.Where(warning => !ignore.Contains(warning.Type)))
                                ActiveWarnings.Add(warning);
                    }
                    else
                    {
                        foreach (var warning in AllWarnings)
                            ActiveWarnings.Add(warning);
                    }

                }
                else
                {
                    foreach (var warning in AllWarnings)
                        ActiveWarnings.Add(warning);
                }

                // Any active warning moves the row to Warning.
                if (ActiveWarnings.Any())
                    UpdateStatus(TableItemStatus.Warning);
            }

            // In the Warning state, Information is rebuilt as the error text, if there is one,
            // followed by each active warning's text, joined with "; ".
            if (Status == TableItemStatus.Warning)
            {
                var infoSentences = new List<string>();
                if (Information != null)
                {
                    infoSentences.Add(Information);
                }

                infoSentences.AddRange(ActiveWarnings.Select(activeWarning => activeWarning.Text));

                Information = string.Join("; ", infoSentences);
            }
        }

        /// <summary>
        /// Computed on the first read. A missing archive-statistics storage yields an empty
        /// dictionary instead of calling the aggregator.
        /// </summary>
        public Dictionary<RecordingStreamTypes, AggregatedStorageData> StorageData => _aggregatedStorageData ?? (_aggregatedStorageData = _asStorage == null ? new Dictionary<RecordingStreamTypes, AggregatedStorageData>() : new StorageDataAggregator().Aggregate(_asStorage));

        public int? DiskQueueLength { get; }

        public int? ErrorCode { get; }

        public long? FreeSpace { get; }

        public float? FreeSpaceRatio { get; }

        public string Information { get; }

        public bool? IsEncrypted { get; }

        public string Path { get;}

        public long? Quota { get; }

        public int ServerId { get; }

        public DateTime? StatusTime { get; }

        public DateTime? LastAvailableTime { get; }

        public string Title { get; }

        public long? TotalSpace { get; }

        public long? UsedSpace { get; }

        /// <summary>
        /// Holds the subset of AllWarnings that survives the ignore filtering. It stays empty when
        /// showWarnings is false.
        /// </summary>
        private List<Warning> ActiveWarnings { get; }

        private List<Warning> AllWarnings { get; }
    }
}
