using System;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// The states an item of a scene is drawn in, set one flag at a time.
    /// </summary>
    [Flags]
    public enum ItemStatuses
    {
        None = 0,

        /// <summary>
        /// Not drawn and not hit.
        /// </summary>
        Hide = 1,

        /// <summary>
        /// One of the selected items.
        /// </summary>
        Active = 2,

        /// <summary>
        /// Drawn on and off until its time ends.
        /// </summary>
        Blink = 4,

        /// <summary>
        /// Drawn highlighted until its time ends.
        /// </summary>
        Warn = 8,
    }
}
