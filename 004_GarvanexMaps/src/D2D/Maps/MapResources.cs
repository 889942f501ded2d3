using System.Collections.Generic;
using Garvanex.D2D.Maps.GeoMap;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// What the renderer draws a scene with, made anew by the host each time its resources are
    /// recreated: images by name, the tile source and the laid-out attribution text.
    /// </summary>
    public class MapResources
    {
        public MapResources()
        {
            BinaryDatas = new Dictionary<string, CentralServer.BinaryData>();
        }

        /// <summary>
        /// Images by name (an image map's background).
        /// </summary>
        public Dictionary<string, CentralServer.BinaryData> BinaryDatas { get; set; }

        public OsmData SlippyMapData { get; set; }

        public TextLayout AttributionTextLayout { get; set; }
    }
}
