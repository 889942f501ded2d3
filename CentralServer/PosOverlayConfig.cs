using System;

namespace CentralServer
{
    /// <summary>
    /// How a channel's video shows the receipt lines of its POS terminal.
    /// </summary>
    [Serializable]
    public class PosOverlayConfig
    {
        /// <summary>
        /// The number of receipt lines shown at once.
        /// </summary>
        public int LineCount { get; set; }

        /// <summary>
        /// Seconds a line stays shown.
        /// </summary>
        public int LineTimeout { get; set; }

        /// <summary>
        /// The text colour as ARGB.
        /// </summary>
        public int TextColor { get; set; }

        public PosOverlayConfig Copy()
        {
            return (PosOverlayConfig)MemberwiseClone();
        }
    }
}
