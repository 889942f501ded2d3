namespace CentralServer
{
    /// <summary>
    /// The server's code for a command an access control system's door was given, as its audit records carry it; the client
    /// shows the code's name where the enum has one, else its number.
    /// </summary>
    public enum AccessControlDoorActionCodes
    {
    }
}
