namespace CentralServer
{
    /// <summary>
    /// The server's code for the kind of client connection a user's session came over, as its audit records carry it; the client
    /// shows the code's name where the enum has one, else its number.
    /// </summary>
    public enum UserConnectionTypes
    {
    }
}
