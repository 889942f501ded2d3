using System;

namespace CentralServer
{
    /// <summary>
    /// How a create-bookmark action makes its bookmark.
    /// </summary>
    [Flags]
    public enum BookmarkCreationRequestFlags
    {
        None = 0,

        /// <summary>A user is asked for the bookmark's description.</summary>
        RequestUserDescription = 1,

        /// <summary>The bookmark is raised as an alert.</summary>
        Alert = 2,
    }
}
