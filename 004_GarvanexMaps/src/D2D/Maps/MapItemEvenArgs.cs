using System;
using System.Collections.Generic;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An item the user acted on, with the scene it was in.
    /// </summary>
    public class MapItemEvenArgs : EventArgs
    {
        public MapItemEvenArgs(MapItem mapItem, ISceneData mapData)
        {
            MapItem = mapItem;
            MapData = mapData;
        }

        /// <summary>
        /// The item; null when the pointer is over none.
        /// </summary>
        public MapItem MapItem { get; }

        public ISceneData MapData { get; }
    }

    /// <summary>
    /// The items the user selected together, with the scene they are in.
    /// </summary>
    public class MapItemGroupEvenArgs : EventArgs
    {
        public MapItemGroupEvenArgs(IList<MapItem> mapItems, ISceneData mapData)
        {
            MapItems = mapItems;
            MapData = mapData;
        }

        public IList<MapItem> MapItems { get; }

        public ISceneData MapData { get; }
    }
}
