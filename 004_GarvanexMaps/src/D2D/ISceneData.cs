using System;
using System.Windows;
using System.Windows.Media;
using Garvanex.D2D.Maps;

namespace Garvanex.D2D
{
    /// <summary>
    /// A map scene with its view: what a renderer draws and where, and the conversion between the
    /// scene's units and the render target's pixels.
    /// </summary>
    public interface ISceneData : ICloneable
    {
        MapData MapData { get; }

        /// <summary>
        /// The render target's own transform, applied after the view's.
        /// </summary>
        Matrix BaseMatrix { get; set; }

        /// <summary>
        /// The screen's scale; icons and hit areas grow by it.
        /// </summary>
        double DpiScaleFactor { get; set; }

        Point SceneToClient(Point scene);

        Point ClientToScene(Point client);

        /// <summary>
        /// What is drawn at the time (the Stopwatch's ticks): the items shown, where, and in which
        /// state.
        /// </summary>
        Scene GetScene(TimeSpan time);
    }
}
