using System;

namespace CentralServer
{
    /// <summary>
    /// A permission granted to a recipient on a resource for a period.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ScheduledPermission)]
    public class ScheduledPermission : Resource
    {
        /// <summary>
        /// The user or user group the permission is granted to.
        /// </summary>
        public int RecipientId { get; set; }

        /// <summary>
        /// The resource the permission is granted on.
        /// </summary>
        public int ResourceId { get; set; }

        public UserPermissions Permissions { get; set; }

        /// <summary>
        /// When the permission starts and ends, as server times.
        /// </summary>
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// The server deletes the permission once it has ended.
        /// </summary>
        public bool AutoDelete { get; set; }
    }
}
