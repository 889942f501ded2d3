using System.Windows;
using Garvanex.D2D.Maps;

namespace Garvanex.D2D
{
    /// <summary>
    /// Draws a frame of a map on a render target.
    /// </summary>
    public interface ISceneRenderer
    {
        void RenderPart(SceneRenderArgs args);
    }

    public class SceneRenderArgs
    {
        public SceneRenderArgs(SharpDX.Direct2D1.RenderTarget renderTarget, SharpDX.DirectWrite.Factory directWriteFactory, MapResources resources, Scene scene, Rect rect)
        {
            RenderTarget = renderTarget;
            DirectWriteFactory = directWriteFactory;
            Resources = resources;
            Scene = scene;
            Rect = rect;
        }

        public SharpDX.Direct2D1.RenderTarget RenderTarget { get; }

        public SharpDX.DirectWrite.Factory DirectWriteFactory { get; }

        public MapResources Resources { get; }

        public Scene Scene { get; }

        /// <summary>
        /// The part of the render target to draw.
        /// </summary>
        public Rect Rect { get; }
    }
}
