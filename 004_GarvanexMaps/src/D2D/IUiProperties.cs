using System;

namespace Garvanex.D2D
{
    /// <summary>
    /// The properties of a scene item as a property grid shows and edits them.
    /// </summary>
    public interface IUiProperties
    {
        /// <summary>
        /// Raised after a property was changed through the object, so that the item is drawn
        /// again and the values shown are read again (one change may change others).
        /// </summary>
        event EventHandler Updated;
    }
}
