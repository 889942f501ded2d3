using System;
using System.Windows;

namespace Garvanex.D2D.Helpers
{
    public static class VectorExtensions
    {
        /// <summary>
        /// The vector turned clockwise on the screen (y points down) by the angle in degrees.
        /// </summary>
        public static Vector Rotate(this Vector vector, double degrees)
        {
            double radians = degrees * Math.PI / 180;
            double cos = Math.Cos(radians);
            double sin = Math.Sin(radians);
            return new Vector(vector.X * cos - vector.Y * sin, vector.X * sin + vector.Y * cos);
        }
    }
}
