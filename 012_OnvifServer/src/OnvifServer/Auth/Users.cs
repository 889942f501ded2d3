using System.Collections.Generic;

namespace OnvifServer
{
    /// <summary>
    /// The device's users by name (names compare exactly, as digest and WS-Security send them).
    /// </summary>
    internal class Users
    {
        private readonly Dictionary<string, string> _passwords;

        public Users(Dictionary<string, string> passwords)
        {
            _passwords = new Dictionary<string, string>(passwords);
        }

        public bool TryGetPassword(string userName, out string password)
        {
            password = null;
            return userName != null && _passwords.TryGetValue(userName, out password);
        }
    }
}
