using System;

namespace CentralServer
{
    /// <summary>
    /// A PTZ preset a channel's camera offers, as the channel's server reports it.
    /// </summary>
    [Serializable]
    public class PTZPresetDef
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
