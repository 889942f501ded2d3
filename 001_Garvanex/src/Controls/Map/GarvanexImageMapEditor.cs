using Garvanex.D2D.Maps.ImageMap;

namespace Garvanex.Controls.Map
{
    /// <summary>
    /// The editor of a map drawn on an image.
    /// </summary>
    public class GarvanexImageMapEditor : GarvanexMapEditor
    {
        public GarvanexImageMapEditor()
            : base(new ImageMapMapEditorController())
        {
        }
    }
}
