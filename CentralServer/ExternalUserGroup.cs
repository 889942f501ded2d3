using System;

namespace CentralServer
{
    /// <summary>
    /// A group of a directory service (LDAP) the server reaches, as it answers them; an LDAP user
    /// group of the server is titled with its full name.
    /// </summary>
    [Serializable]
    public class ExternalUserGroup
    {
        /// <summary>
        /// The group's full name in the directory.
        /// </summary>
        public string FullName { get; set; }
    }
}
