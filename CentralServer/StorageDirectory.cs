using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// A directory of a server's storage: where the server writes recordings, how much of it
    /// they may take, and the keys it encrypts them with.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.StorageDirectory)]
    public class StorageDirectory : CSObject
    {
        public int ServerId { get; set; }

        public int StorageId { get; set; }

        public string Path { get; set; }

        public string UserName { get; set; }

        /// <summary>
        /// The share's password, sent only when set anew.
        /// </summary>
        public string Password { get; set; }

        public StorageDriveType DriveType { get; set; }

        /// <summary>
        /// The space the recordings may take, in megabytes.
        /// </summary>
        public long QuotaMB { get; set; }

        public EncryptionCipher EncryptionCipher { get; set; }

        public List<DirectoryKey> Keys { get; set; } = new List<DirectoryKey>();

        public override object Clone()
        {
            var clone = (StorageDirectory)base.Clone();
            clone.Keys = Keys.Select(x => x.Clone()).ToList();
            return clone;
        }
    }
}
