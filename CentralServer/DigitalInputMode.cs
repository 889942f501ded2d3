using System;

namespace CentralServer
{
    /// <summary>
    /// A state change of a digital input that raises an event.
    /// </summary>
    [Serializable]
    public class DigitalInputMode : IIdTitlePair
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
