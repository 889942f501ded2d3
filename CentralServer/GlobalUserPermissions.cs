namespace CentralServer
{
    /// <summary>
    /// The server's code for what a user profile allows in the clients, over all resources, as its audit records carry it; the client
    /// shows the code's name where the enum has one, else its number.
    /// </summary>
    public enum GlobalUserPermissions
    {
    }
}
