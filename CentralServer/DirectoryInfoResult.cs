using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// What the server finds at a storage directory's path: whether it can use it, the disk's
    /// sizes, and whether the directory already holds an encrypted archive whose password must
    /// be given (with its hint and, once unlocked, its keys).
    /// </summary>
    [Serializable]
    public class DirectoryInfoResult
    {
        public CSResult Result { get; set; }

        public bool IsPasswordReqired { get; set; }

        public string Hint { get; set; }

        public long TotalSpaceMB { get; set; }

        public long FreeSpaceMB { get; set; }

        public EncryptionCipher EncryptionCipher { get; set; }

        public List<DirectoryKey> Keys { get; set; } = new List<DirectoryKey>();
    }
}
