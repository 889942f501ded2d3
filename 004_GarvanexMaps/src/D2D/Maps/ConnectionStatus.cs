namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Whether the device behind an item is reached; an item shows it by its look.
    /// </summary>
    public enum ConnectionStatus
    {
        Unknown,
        Connected,
        Disconnected,
    }
}
