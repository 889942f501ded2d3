using System.Collections.Generic;
using System.Windows;
using Garvanex.D2D.Maps;

namespace Garvanex.D2D
{
    /// <summary>
    /// One frame of a map: its items in drawing order.
    /// </summary>
    public class Scene
    {
        public Scene(MapData mapData, IList<SceneItem> items)
        {
            MapData = mapData;
            Items = items;
        }

        public MapData MapData { get; }

        public IList<SceneItem> Items { get; }
    }

    /// <summary>
    /// An item as drawn in a frame: at its point of the render target, selected or highlighted.
    /// </summary>
    public class SceneItem
    {
        public SceneItem(MapItem item, Point location, bool active, bool highlighted)
        {
            Item = item;
            Location = location;
            Active = active;
            Highlighted = highlighted;
        }

        public MapItem Item { get; }

        public Point Location { get; }

        public bool Active { get; }

        public bool Highlighted { get; }
    }
}
