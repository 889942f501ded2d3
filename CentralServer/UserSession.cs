using System;

namespace CentralServer
{
    /// <summary>
    /// A user's open session on the server, titled with the user's login name; the server adds it
    /// at the login and removes it at the logout.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.UserSession)]
    public class UserSession : Resource
    {
        /// <summary>
        /// The logged-in user.
        /// </summary>
        public int UserId { get; set; }
    }
}
