using System;

namespace CentralServer
{
    /// <summary>
    /// Where the server sends push notifications to mobile clients.
    /// </summary>
    [Flags]
    public enum CloudPushNotificationFlags
    {
        /// <summary>
        /// No push notifications.
        /// </summary>
        DirectNone = 0,
        /// <summary>
        /// Straight from the server to the clients.
        /// </summary>
        Direct = 1,
        /// <summary>
        /// Through the cloud.
        /// </summary>
        Cloud = 2,
    }
}
