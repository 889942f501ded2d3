namespace Garvanex.Views
{
    /// <summary>
    /// How the client reaches a server: directly by host, or through the cloud.
    /// </summary>
    public enum ConnectionType
    {
        Default,
        Cloud,
    }
}
