using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A map scene: the items drawn on it. Subclasses add the kind of map's own settings.
    /// </summary>
    public abstract class MapData : ICloneable
    {
        protected MapData()
        {
            Items = new MapItemCollection(this);
        }

        /// <summary>
        /// A copy with copies of the other's items (the snapshot a renderer draws).
        /// </summary>
        protected MapData(MapData other)
            : this()
        {
            foreach (MapItem item in other.Items)
            {
                Items.Add((MapItem)item.Clone());
            }
        }

        /// <summary>
        /// The scene's items; an item added here gets the scene as its SceneData.
        /// </summary>
        public Collection<MapItem> Items { get; }

        /// <summary>
        /// The scene's extent in its units; items outside it are off the map.
        /// </summary>
        public abstract System.Windows.Rect Bounds { get; }

        public IEnumerable<MapItem> GetAllItems()
        {
            return Items;
        }

        public abstract object Clone();

        private class MapItemCollection : Collection<MapItem>
        {
            private readonly MapData _owner;

            public MapItemCollection(MapData owner)
            {
                _owner = owner;
            }

            protected override void InsertItem(int index, MapItem item)
            {
                item.SceneData = _owner;
                base.InsertItem(index, item);
            }

            protected override void SetItem(int index, MapItem item)
            {
                this[index].SceneData = null;
                item.SceneData = _owner;
                base.SetItem(index, item);
            }

            protected override void RemoveItem(int index)
            {
                this[index].SceneData = null;
                base.RemoveItem(index);
            }

            protected override void ClearItems()
            {
                foreach (MapItem item in this)
                {
                    item.SceneData = null;
                }

                base.ClearItems();
            }
        }
    }
}
