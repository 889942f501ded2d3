using System;

namespace CentralServer
{
    /// <summary>
    /// The installation's settings the clients read at login. The server holds one.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Policies)]
    public class Policies : CSObject
    {
        /// <summary>
        /// Whether resources are sorted into folders.
        /// </summary>
        public bool IsFoldersAllowed { get; set; }

        /// <summary>
        /// The folder new resources go into.
        /// </summary>
        public int DefaultFolderId { get; set; }
    }
}
