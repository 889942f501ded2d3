using System;
using System.Windows;

namespace Garvanex.D2D
{
    /// <summary>
    /// A place on the earth in degrees, and its place in a geo map's scene: Web-Mercator scaled
    /// into the scene's bounds (longitude -180..180 to the bounds' left..right, north at the top).
    /// </summary>
    [Serializable]
    [System.ComponentModel.TypeConverter(typeof(GeoCoordinateConverter))]
    public struct GeoCoordinate
    {
        private const double MaxLatitude = 85.05112878;

        public GeoCoordinate(double longitude, double latitude)
        {
            Longitude = longitude;
            Latitude = latitude;
        }

        public double Longitude { get; set; }

        public double Latitude { get; set; }

        public Point ToPoint(Rect bounds)
        {
            double latitude = Math.Max(-MaxLatitude, Math.Min(MaxLatitude, Latitude)) * Math.PI / 180;
            double x = (Longitude + 180) / 360;
            double y = (1 - Math.Log(Math.Tan(latitude) + 1 / Math.Cos(latitude)) / Math.PI) / 2;
            return new Point(bounds.Left + x * bounds.Width, bounds.Top + y * bounds.Height);
        }

        /// <summary>
        /// The coordinate of a point of the scene: the inverse of <see cref="ToPoint"/>.
        /// </summary>
        public static GeoCoordinate FromPoint(Point point, Rect bounds)
        {
            double x = (point.X - bounds.Left) / bounds.Width;
            double y = (point.Y - bounds.Top) / bounds.Height;
            double latitude = Math.Atan(Math.Sinh(Math.PI * (1 - 2 * y))) * 180 / Math.PI;
            return new GeoCoordinate(x * 360 - 180, latitude);
        }
    }
}
