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
        /// When the account expires, as a server time; DateTime.MinValue for never.
        /// </summary>
        public DateTime AccountExpirationTime { get; set; }

        /// <summary>
        /// From when a locked or not yet activated account may log in, as a server time;
        /// DateTime.MinValue when not locked.
        /// </summary>
        public DateTime AccountLockExpirationTime { get; set; }

        /// <summary>
        /// The phone number alerts are sent to.
        /// </summary>
        public string PhoneNumber { get; set; }

        /// <summary>
        /// The account comes from a directory service, which owns its name and password.
        /// </summary>
        public bool IsExternal { get; set; }

        public bool PasswordNeverExpires { get; set; }

        public bool UserMustChangePassword { get; set; }

        public bool UserCannotChangePassword { get; set; }

        public bool NeverLockAccountOnBadPassword { get; set; }

        /// <summary>
        /// The user's priority when several users steer one PTZ camera, and how long a user of
        /// lower priority is kept off after this user steered it.
        /// </summary>
        public int PtzPriority { get; set; }

        public TimeSpan PtzPriorityTimeout { get; set; }

        /// <summary>
        /// The most connections the user may hold at once; 0 leaves the server's default.
        /// </summary>
        public int MaximumNumberOfSimultaneousConnections { get; set; }

        /// <summary>
        /// The supervisor's security id and the token that resets it on the user's devices.
        /// </summary>
        public string SecurityId { get; set; }

        public string ResetToken { get; set; }
    }

    /// <summary>
    /// A group of users; <see cref="Members"/> holds the ids of its users.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserGroup)]
    public class UserGroup : Resource, IGroup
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
    /// A group of a directory service (LDAP) taken in as a user group: its members log in with
    /// their directory accounts. <see cref="Resource.Title"/> is the group's name.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserGroupLdap)]
    public class UserGroupLdap : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.UserGroup; }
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

        /// <summary>
        /// What the user or the group's members may manage in the administration client.
        /// </summary>
        public AdminPermissions AdministrationPermissions { get; set; }
    }
}
