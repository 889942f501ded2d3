using System;
using System.Collections.Generic;
using System.Linq;

namespace CentralServer
{
    /// <summary>
    /// What a user may do in the clients.
    /// </summary>
    public enum UserTypeManaged
    {
        Operator = 0,
        Supervisor = 1,
        Administrator = 2,
    }

    /// <summary>
    /// A user account; <see cref="Resource.Title"/> is the login name.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.User)]
    public class User : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.User; }
        }

        public string FullName { get; set; }

        public string EMail { get; set; }

        public UserTypeManaged UserType { get; set; }

        /// <summary>
        /// Set when a new password is sent; the server stores only its hash and returns null.
        /// </summary>
        public string Password { get; set; }

        public bool Enabled { get; set; }

        /// <summary>
        /// Disabled by the directory service the account comes from.
        /// </summary>
        public bool ExternallyDisabled { get; set; }

        /// <summary>
        /// When the account expires, as a server time; null for never.
        /// </summary>
        public DateTime? AccountExpirationTime { get; set; }

        /// <summary>
        /// Until when the account is locked after failed logins, as a server time; null when not
        /// locked.
        /// </summary>
        public DateTime? AccountLockExpirationTime { get; set; }
    }

    /// <summary>
    /// A group of users; <see cref="Members"/> holds the ids of its users.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserGroup)]
    public class UserGroup : Resource
    {
        public UserGroup()
        {
            Members = new List<int>();
        }

        public override ResourceType Type
        {
            get { return ResourceType.UserGroup; }
        }

        public List<int> Members { get; set; }

        public override object Clone()
        {
            var clone = (UserGroup)base.Clone();
            clone.Members = Members.ToList();
            return clone;
        }
    }

    /// <summary>
    /// Per-resource user settings, e.g. the schedule during which the resource may be used.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserProfile)]
    public class UserProfile : CSObject, IResourceOwned
    {
        /// <summary>
        /// The user or group the profile belongs to.
        /// </summary>
        public int ResourceId { get; set; }

        /// <summary>
        /// The calendar that limits when the user has access, 0 for always.
        /// </summary>
        public int ScheduleId { get; set; }
    }
}
