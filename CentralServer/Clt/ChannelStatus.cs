namespace Clt.DomainResources
{
    /// <summary>
    /// A channel's connection and its title as the server shows it.
    /// </summary>
    public class ChannelStatus
    {
        public int ChannelId { get; set; }

        public bool IsOnline { get; set; }

        public string Title { get; set; }
    }
}
