namespace CentralServer
{
    /// <summary>
    /// Where a storage directory lies: on a disk of the server, or on a network share.
    /// </summary>
    public enum StorageDriveType
    {
        Local = 0,
        Shared = 1,
    }
}
