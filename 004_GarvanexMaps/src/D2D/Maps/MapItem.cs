using System;
using System.Windows;
using Garvanex.Infrastructure.Serialization;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An item drawn on a map scene at a location in scene units, with its title beside it.
    /// </summary>
    public class MapItem : ICloneable
    {
        public MapItem()
        {
        }

        /// <summary>
        /// A copy of the item for another scene (the render snapshot); it belongs to no scene until
        /// added to one.
        /// </summary>
        public MapItem(MapItem other)
        {
            Title = other.Title;
            Location = other.Location;
            Statuses = other.Statuses;
        }

        public string Title { get; set; }

        /// <summary>
        /// Where the item is, in the scene's units (an image map's pixels, a geo map's bounds).
        /// </summary>
        public Point Location { get; set; }

        /// <summary>
        /// The scene the item was added to; null while it is in none.
        /// </summary>
        public MapData SceneData { get; internal set; }

        /// <summary>
        /// The item's stored form: XML of its location.
        /// </summary>
        public virtual string GetUiData(MapData scene)
        {
            return new MapItemUiData { X = Location.X, Y = Location.Y }.SerializeXml();
        }

        /// <summary>
        /// Applies the stored form; false, with the item unchanged, when it is not readable.
        /// </summary>
        public virtual bool SetUiData(MapData scene, string uiData)
        {
            MapItemUiData data;
            if (!uiData.TryDeserializeXml(out data))
            {
                return false;
            }

            Location = new Point(data.X, data.Y);
            return true;
        }

        public virtual object Clone()
        {
            return new MapItem(this);
        }

        /// <summary>
        /// The states the item is drawn in (hidden, selected, blinking, highlighted).
        /// </summary>
        public ItemStatuses Statuses { get; private set; }

        public void SetStatusFlag(ItemStatuses flag, bool value)
        {
            Statuses = value ? Statuses | flag : Statuses & ~flag;
        }

        /// <summary>
        /// The point the item is drawn around, in scene units.
        /// </summary>
        public virtual Point GetCenterPoint()
        {
            return Location;
        }

        private IUiProperties _uiProperties;

        /// <summary>
        /// The item's properties as the map editor's property grid shows them, made on first use;
        /// null for an item that has none.
        /// </summary>
        public IUiProperties UiProperties
        {
            get { return _uiProperties ?? (_uiProperties = CreateUiProperties()); }
        }

        protected virtual IUiProperties CreateUiProperties()
        {
            return null;
        }
    }

    /// <summary>
    /// The XML form of an item's place on its map.
    /// </summary>
    [Serializable]
    public class MapItemUiData
    {
        public double X { get; set; }

        public double Y { get; set; }
    }
}
