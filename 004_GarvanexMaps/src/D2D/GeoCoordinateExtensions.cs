using System.Windows;

namespace Garvanex.D2D
{
    /// <summary>
    /// Conversions between a geo map scene's points and coordinates on the earth.
    /// </summary>
    public static class GeoCoordinateExtensions
    {
        /// <summary>
        /// The coordinate of a point of a scene with the given bounds.
        /// </summary>
        public static GeoCoordinate PointToGeoCoordinate(this Point point, Rect bounds)
        {
            return GeoCoordinate.FromPoint(point, bounds);
        }

        /// <summary>
        /// The point of a scene with the given bounds at the coordinate.
        /// </summary>
        public static Point GeoCoordinateToPoint(this GeoCoordinate coordinate, Rect bounds)
        {
            return coordinate.ToPoint(bounds);
        }
    }
}
