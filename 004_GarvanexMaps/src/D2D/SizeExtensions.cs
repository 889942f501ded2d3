namespace Garvanex.D2D
{
    public static class SizeExtensions
    {
        /// <summary>
        /// An image's size as a scene's size.
        /// </summary>
        public static System.Windows.Size ToSize(this System.Drawing.Size size)
        {
            return new System.Windows.Size(size.Width, size.Height);
        }

        public static System.Windows.Size ToWindowsSize(this System.Drawing.SizeF size)
        {
            return new System.Windows.Size(size.Width, size.Height);
        }

        public static System.Windows.Point ToPoint(this System.Drawing.PointF point)
        {
            return new System.Windows.Point(point.X, point.Y);
        }

        /// <summary>
        /// A point stored relative to a size (0..1 of it) in the size's units.
        /// </summary>
        public static System.Windows.Point ToAbsolute(this System.Windows.Point relative, System.Windows.Size size)
        {
            return new System.Windows.Point(relative.X * size.Width, relative.Y * size.Height);
        }

        /// <summary>
        /// A size stored relative to another size (0..1 of it) in that size's units.
        /// </summary>
        public static System.Windows.Size ToAbsolute(this System.Windows.Size relative, System.Windows.Size size)
        {
            return new System.Windows.Size(relative.Width * size.Width, relative.Height * size.Height);
        }
    }
}
