using System;

namespace CentralServer
{
    /// <summary>
    /// A key of an encrypted storage directory: its cipher, the password that unlocks it and the
    /// hint shown when the password is asked for.
    /// </summary>
    [Serializable]
    public class DirectoryKey
    {
        public int Id { get; set; }

        public EncryptionCipher Cipher { get; set; }

        public string Password { get; set; }

        public string Hint { get; set; }

        public DirectoryKey Clone()
        {
            return (DirectoryKey)MemberwiseClone();
        }
    }
}
