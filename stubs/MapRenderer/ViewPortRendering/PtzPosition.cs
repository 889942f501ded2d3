// Stands in for the native viewport renderer's digital PTZ position.
namespace ViewPortRendering
{
    /// <summary>
    /// A view's digital pan, tilt and zoom.
    /// </summary>
    public struct PtzPosition
    {
        public PtzPosition(double pan, double tilt, double zoom)
        {
            Pan = pan;
            Tilt = tilt;
            Zoom = zoom;
        }

        public double Pan { get; }

        public double Tilt { get; }

        public double Zoom { get; }
    }
}
