using System;

namespace CentralServer
{
    /// <summary>
    /// A state a digital output can be switched to.
    /// </summary>
    [Serializable]
    public class DigitalOutputMode : IIdTitlePair
    {
        public string Id { get; set; }

        public string Title { get; set; }
    }
}
