using System;

namespace CentralServer
{
    /// <summary>
    /// The settings of a create-bookmark action: the bookmark's title, description and severity,
    /// and how long a user asked for a description is waited for.
    /// </summary>
    [Serializable]
    public class CreateBookmarkData
    {
        /// <summary>
        /// The longest wait for the user's description, in seconds (one hour).
        /// </summary>
        public const int MaximalTimeout = 3600;

        public BookmarkCreationRequestFlags Flags { get; set; }

        public int RequestTimeoutSeconds { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }

        public Severity Severity { get; set; }
    }
}
