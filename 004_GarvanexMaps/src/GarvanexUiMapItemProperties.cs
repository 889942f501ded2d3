using System;
using Garvanex.D2D;

namespace Garvanex.Maps
{
    /// <summary>
    /// The properties of a map item that the map editor's property grid shows: a subclass adds
    /// them as public properties that read and write the item, and calls OnUpdated after a change.
    /// </summary>
    public abstract class GarvanexUiMapItemProperties<T> : IUiProperties where T : D2D.Maps.MapItem
    {
        protected GarvanexUiMapItemProperties(T owner)
        {
            Owner = owner;
        }

        public event EventHandler Updated;

        /// <summary>
        /// The item edited (not a property the grid shows).
        /// </summary>
        protected T Owner { get; }

        protected void OnUpdated()
        {
            Updated?.Invoke(this, EventArgs.Empty);
        }
    }
}
