namespace Wcf.MessageContracts.Onvif
{
    /// <summary>
    /// The services a camera offers; a service it lacks is null.
    /// </summary>
    public class Capabilities
    {
        public EventCapabilities Events { get; set; }
    }

    public class EventCapabilities
    {
        public bool WSPullPointSupport { get; set; }
    }
}
