using System;
using System.Collections.Generic;

namespace CentralServer
{
    /// <summary>
    /// A digital output an action can switch, with the modes it can be switched to.
    /// </summary>
    [Serializable]
    public class DigitalOutputDef : IIdTitlePair
    {
        public string Id { get; set; }

        public string Title { get; set; }

        public List<DigitalOutputMode> Modes { get; set; } = new List<DigitalOutputMode>();
    }
}
