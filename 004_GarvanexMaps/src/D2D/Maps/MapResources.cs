using System.Collections.Generic;
using Garvanex.D2D.Maps.GeoMap;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// What the renderer draws a scene with, made anew by the host each time its resources are
    /// recreated: images by name, the tile source and the laid-out attribution text.
    /// </summary>
    public class MapResources : System.IDisposable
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

        /// <summary>
        /// The colour the view is cleared with; null leaves the target as it is.
        /// </summary>
        public SharpDX.Color? BackColor { get; set; }

        /// <summary>
        /// The render target and text factory the resources were made for; null until initialized
        /// and after disposal.
        /// </summary>
        public SharpDX.Direct2D1.RenderTarget RenderTarget { get; private set; }

        public SharpDX.DirectWrite.Factory DirectWriteFactory { get; private set; }

        /// <summary>
        /// Makes the resources for a render target: they are drawn with on it only.
        /// </summary>
        public virtual void Initialize(SharpDX.Direct2D1.RenderTarget renderTarget, SharpDX.DirectWrite.Factory directWriteFactory)
        {
            RenderTarget = renderTarget;
            DirectWriteFactory = directWriteFactory;
        }

        public virtual void Dispose()
        {
            RenderTarget = null;
            DirectWriteFactory = null;
            AttributionTextLayout = null;
        }
    }
}
