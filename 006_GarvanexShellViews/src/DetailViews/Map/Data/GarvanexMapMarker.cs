using System.Linq;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Map.Data
{
    /// <summary>
    /// An item placed on a map (a camera, a microphone, …) for the server's map item it is made
    /// from; its title is the linked resource's name, else "Item at n".
    /// </summary>
    public class GarvanexMapMarker : D2D.Maps.MapItem, IGarvanexMapObject
    {
        public GarvanexMapMarker(CentralServer.MapItem mapItem)
        {
            MapItem = mapItem;
        }

        /// <summary>
        /// The copy shares the server object with the original.
        /// </summary>
        public GarvanexMapMarker(GarvanexMapMarker other)
            : base(other)
        {
            MapItem = other.MapItem;
        }

        public CentralServer.MapItem MapItem { get; }

        public MapItemType Type => (MapItemType)MapItem.Type;

        /// <summary>
        /// The resource the item stands for (0: none); setting it gives the item the resource's name.
        /// </summary>
        public int LinkedResourceId
        {
            get { return MapItem.LinkedResourceId; }
            set
            {
                MapItem.LinkedResourceId = value;
                UpdateTitle(SceneData);
            }
        }

        public ICSObject CSObject => MapItem;

        /// <summary>
        /// Takes the title and the stored place for the scene the item is going into.
        /// </summary>
        public void Initialize(MapData scene)
        {
            UpdateTitle(scene);
            if (!string.IsNullOrWhiteSpace(MapItem.UIData))
            {
                SetUiData(scene, MapItem.UIData);
            }
        }

        /// <summary>
        /// Adds a marker for each of the map's items to its scene.
        /// </summary>
        public static void AddMarkers(MapData scene, System.Collections.Generic.IEnumerable<CentralServer.MapItem> mapItems)
        {
            foreach (CentralServer.MapItem mapItem in mapItems)
            {
                var marker = new GarvanexMapMarker(mapItem);
                marker.Initialize(scene);
                scene.Items.Add(marker);
            }
        }

        public void UpdateCSObject(MapData scene)
        {
            MapItem.UIData = GetUiData(scene);
        }

        public override object Clone()
        {
            return new GarvanexMapMarker(this);
        }

        private void UpdateTitle(MapData scene)
        {
            // An item linked to no resource is numbered after the items already on the map.
            Title = MapItem.LinkedResourceId == 0
                ? string.Format(Maps.Properties.Resources.Item_DefaultTitle_Format, (scene?.GetAllItems().Count(x => x != this) ?? 0) + 1)
                : MapItem.LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }
    }
}
