namespace Garvanex.D2D
{
    /// <summary>
    /// A view of a map as a camera's pan, tilt and zoom: the centre relative to the map's bounds
    /// (0..1 each way) and the zoom relative to the whole map fitted in the view.
    /// </summary>
    public struct PtzData
    {
        public PtzData(double x, double y, double zoom)
        {
            X = x;
            Y = y;
            Zoom = zoom;
        }

        public double X { get; }

        public double Y { get; }

        public double Zoom { get; }
    }
}
