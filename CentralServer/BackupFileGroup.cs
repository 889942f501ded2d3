namespace CentralServer
{
    /// <summary>
    /// The server's code for a group of files of a configuration backup, as its audit records carry it; the client
    /// shows the code's name where the enum has one, else its number.
    /// </summary>
    public enum BackupFileGroup
    {
    }
}
