using Garvanex.D2D.Maps.GeoMap;

namespace Garvanex.Controls.Map
{
    /// <summary>
    /// The editor of a geographic map, whose zones and access-control icons have properties.
    /// </summary>
    public class GarvanexGeoMapEditor : GarvanexMapEditor
    {
        public GarvanexGeoMapEditor()
            : base(new GeoMapMapEditorController())
        {
            ShowsItemProperties = true;
        }
    }
}
