using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// A digital input an event can watch, with the modes (state changes) that can raise it.
    /// </summary>
    [Serializable]
    public class DigitalInputDef : IIdTitlePair
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public List<DigitalInputMode> Modes { get; set; } = new List<DigitalInputMode>();
    }
}
