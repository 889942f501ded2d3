using System;

namespace CentralServer
{
    /// <summary>
    /// A PTZ tour a channel's camera offers, as its server reports it; an activate-PTZ-tour action
    /// keeps the chosen one as its settings.
    /// </summary>
    [Serializable]
    public class PtzTour
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
