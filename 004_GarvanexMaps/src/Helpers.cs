using System.Windows;
using Garvanex.D2D;

namespace Garvanex.Maps
{
    /// <summary>
    /// Conversions between a scene's units and its render target's pixels.
    /// </summary>
    public static class Helpers
    {
        /// <summary>
        /// The render target's pixel where a point of the scene is drawn.
        /// </summary>
        public static Point TransformPoint(ISceneData sceneData, Point point)
        {
            return sceneData.SceneToClient(point);
        }

        /// <summary>
        /// The point of the scene drawn at a pixel of the render target.
        /// </summary>
        public static Point TransformClientPoint(ISceneData sceneData, Point point)
        {
            return sceneData.ClientToScene(point);
        }
    }
}
