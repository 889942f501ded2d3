using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Data
{
    /// <summary>
    /// A storage directory as its editor works on it: the server's object, its quota in
    /// gigabytes and its encryption keys.
    /// </summary>
    public class StorageDirectoryData
    {
        public StorageDirectoryData(StorageDirectory directory)
        {
            Directory = directory;
        }

        public StorageDirectory Directory { get; private set; }

        public StorageDriveType StorageDriveType => Directory.DriveType;

        public EncryptionCipher EncryptionCipher => Directory.EncryptionCipher;

        /// <summary>
        /// The quota in gigabytes; the directory keeps it in megabytes.
        /// </summary>
        public double QuotaGB
        {
            get { return Directory.QuotaMB / 1024d; }
            set { Directory.QuotaMB = (long)Math.Round(value * 1024, MidpointRounding.AwayFromZero); }
        }

        public IEnumerable<DirectoryKey> GetDirectoryKeys()
        {
            return Directory.Keys;
        }

        /// <summary>
        /// Encrypts the recordings from now on with a new key of the cipher and password; the
        /// older keys stay so that older recordings remain readable.
        /// </summary>
        public void EnableEncryption(EncryptionCipher cipher, string password, string hint)
        {
            Directory.EncryptionCipher = cipher;
            Directory.Keys.Add(new DirectoryKey { Cipher = cipher, Password = password, Hint = hint });
        }

        /// <summary>
        /// Writes the recordings plain from now on; the keys stay for the recordings already
        /// encrypted.
        /// </summary>
        public void DisableEncryption()
        {
            Directory.EncryptionCipher = EncryptionCipher.None;
        }

        /// <summary>
        /// Takes over what the server found in the directory: the encryption of the archive kept
        /// there and its keys.
        /// </summary>
        public void ImportDirectory(DirectoryInfoResult info)
        {
            Directory.EncryptionCipher = info.EncryptionCipher;
            Directory.Keys = info.Keys.Select(x => x.Clone()).ToList();
        }

        public StorageDirectoryData Clone()
        {
            return new StorageDirectoryData((StorageDirectory)Directory.Clone());
        }
    }
}
