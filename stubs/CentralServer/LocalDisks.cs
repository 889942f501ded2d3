// Stands in for the central server's view of its own disks: this machine's drives and directories.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CentralServer;
using CentralServer.ArchiveStatistic;

namespace Garvanex.Data
{
    /// <summary>
    /// What the stand-in server finds on this machine's disks for its storage directories.
    /// </summary>
    internal static class LocalDisks
    {
        private const long MB = 1024 * 1024;

        /// <summary>
        /// The fixed drives of this machine that are ready, by root path and sizes.
        /// </summary>
        public static List<RecordingDiskInformation> GetRecordingDisks()
        {
            return DriveInfo.GetDrives()
                .Where(x => x.DriveType == DriveType.Fixed && x.IsReady && x.TotalSize > 0)
                .Select(x => new RecordingDiskInformation { Path = x.RootDirectory.FullName, TotalSpaceMB = x.TotalSize / MB, FreeSpaceMB = x.AvailableFreeSpace / MB })
                .ToList();
        }

        /// <summary>
        /// The directory at the path: NotFound when it does not exist; otherwise the sizes of its
        /// drive and, when a stored directory at the same path holds encryption keys, whether
        /// the password unlocks them.
        /// </summary>
        public static DirectoryInfoResult GetDirectoryInfo(StorageDirectory directory, string password, IEnumerable<StorageDirectory> stored)
        {
            if (string.IsNullOrEmpty(directory.Path) || !Directory.Exists(directory.Path))
            {
                return new DirectoryInfoResult { Result = CSResult.NotFound };
            }

            var drive = GetDrive(directory.Path);
            var result = new DirectoryInfoResult
            {
                Result = CSResult.Ok,
                TotalSpaceMB = drive == null ? 0 : drive.TotalSize / MB,
                FreeSpaceMB = drive == null ? 0 : drive.AvailableFreeSpace / MB,
            };

            // An archive written encrypted under another directory entry keeps its keys; its
            // password must be given before the archive can be attached again.
            var archive = stored.FirstOrDefault(x => x.Id != directory.Id && x.EncryptionCipher != EncryptionCipher.None && x.Keys.Count > 0 && IsSamePath(x.Path, directory.Path));
            if (archive != null)
            {
                var key = archive.Keys.FirstOrDefault(x => x.Password == password);
                if (key == null)
                {
                    result.IsPasswordReqired = true;
                    result.Hint = archive.Keys.Last().Hint;
                    return result;
                }

                result.EncryptionCipher = archive.EncryptionCipher;
                result.Keys = archive.Keys.Select(x => x.Clone()).ToList();
            }

            return result;
        }

        /// <summary>
        /// The state of a storage's disks from its directories: null when it has none; the
        /// ObjectNotFound error when a directory is missing; the sizes of the drives they lie on.
        /// </summary>
        public static RecordingDiskStatus GetRecordingDiskStatus(IList<StorageDirectory> directories)
        {
            if (directories.Count == 0)
            {
                return null;
            }

            var missing = directories.Any(x => string.IsNullOrEmpty(x.Path) || !Directory.Exists(x.Path));
            var drives = directories.Where(x => !string.IsNullOrEmpty(x.Path) && Directory.Exists(x.Path))
                .Select(x => GetDrive(x.Path)).Where(x => x != null)
                .GroupBy(x => x.RootDirectory.FullName).Select(x => x.First()).ToList();
            return new RecordingDiskStatus
            {
                ErrorCode = missing ? (int)Error.ObjectNotFound : 0,
                TotalSpaceMB = (int)Math.Min(int.MaxValue, drives.Sum(x => x.TotalSize / MB)),
                FreeSpaceMB = (int)Math.Min(int.MaxValue, drives.Sum(x => x.AvailableFreeSpace / MB)),
                QuotaMB = (int)Math.Min(int.MaxValue, directories.Sum(x => x.QuotaMB)),
                Path = string.Join("; ", directories.Select(x => x.Path)),
                IsEncryptionEnabled = directories.Any(x => x.EncryptionCipher != EncryptionCipher.None),
                LastAvailabilityTime = missing ? 0 : DateTime.UtcNow.ToOADate(),
                DiskQueueLength = -1,
            };
        }

        /// <summary>
        /// The ready drive whose root is the longest start of the path.
        /// </summary>
        private static DriveInfo GetDrive(string path)
        {
            var fullPath = Path.GetFullPath(path);
            return DriveInfo.GetDrives()
                .Where(x => x.IsReady && fullPath.StartsWith(x.RootDirectory.FullName, StringComparison.OrdinalIgnoreCase))
                .OrderByDescending(x => x.RootDirectory.FullName.Length)
                .FirstOrDefault();
        }

        private static bool IsSamePath(string a, string b)
        {
            return a != null && b != null && string.Equals(Path.GetFullPath(a).TrimEnd('/', '\\'), Path.GetFullPath(b).TrimEnd('/', '\\'), StringComparison.OrdinalIgnoreCase);
        }
    }
}
