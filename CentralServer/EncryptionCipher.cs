namespace CentralServer
{
    /// <summary>
    /// The cipher the server encrypts a directory's recordings with; None keeps them plain.
    /// </summary>
    public enum EncryptionCipher
    {
        None = 0,
        Aes256 = 1,
    }
}
