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

        /// <summary>
        /// How long archive records are kept before they are deleted; zero keeps them.
        /// </summary>
        public TimeSpan ArchiveDeletionInterval { get; set; }

        /// <summary>
        /// How long each access to the archive is written to the audit in detail; zero writes none.
        /// </summary>
        public TimeSpan DetailedArchiveAccessInterval { get; set; }

        /// <summary>
        /// Where the server sends push notifications to mobile clients.
        /// </summary>
        public CloudPushNotificationFlags CloudPushNotifications { get; set; }

        private ServerBookmarkPolicy _bookmarkPolicy = new ServerBookmarkPolicy();

        /// <summary>
        /// A copy of the bookmark policy: edits of it count once given back through
        /// <see cref="SetBookmarkPolicy"/>. Copies of the policies may share the stored one,
        /// which is never changed in place.
        /// </summary>
        public ServerBookmarkPolicy GetBookmarkPolicy()
        {
            return CopyBookmarkPolicy(_bookmarkPolicy);
        }

        public void SetBookmarkPolicy(ServerBookmarkPolicy policy)
        {
            _bookmarkPolicy = CopyBookmarkPolicy(policy);
        }

        private static ServerBookmarkPolicy CopyBookmarkPolicy(ServerBookmarkPolicy policy)
        {
            return new ServerBookmarkPolicy
            {
                LimitMaxRecordsToHold = policy.LimitMaxRecordsToHold,
                MaxDaysToHold = policy.MaxDaysToHold,
                MaxRecordsToHold = policy.MaxRecordsToHold,
                SeverityColors = new System.Collections.Generic.Dictionary<Severity, System.Drawing.Color>(policy.SeverityColors),
            };
        }
    }
}
