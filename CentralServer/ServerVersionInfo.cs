using System;

namespace CentralServer
{
    /// <summary>
    /// The version of the server a connection reached.
    /// </summary>
    [Serializable]
    public class ServerVersionInfo
    {
        public ServerVersionInfo(Version productVersion)
        {
            ProductVersion = productVersion;
        }

        public Version ProductVersion { get; }
    }

    /// <summary>
    /// What a video connection to a server needs: the server's host and the user's credentials.
    /// </summary>
    [Serializable]
    public class ConnectionArgs
    {
        public string Host { get; set; }

        public string User { get; set; }

        public string Password { get; set; }
    }
}
