namespace CentralServer
{
    /// <summary>
    /// How a server synchronises with the central server. No code names its modes, so it holds
    /// none: a server keeps the default mode (0) unless the server side sets another.
    /// </summary>
    public enum ServerSyncMode
    {
    }
}
