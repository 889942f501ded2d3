namespace CentralServer
{
    /// <summary>
    /// The server's code for the state of a server in a failover cluster, as its audit records carry it; the client
    /// shows the code's name where the enum has one, else its number.
    /// </summary>
    public enum FailoverServerStatus
    {
    }
}
