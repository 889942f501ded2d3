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

        /// <summary>
        /// A point in a size's units as fractions (0..1) of the size; the inverse of ToAbsolute.
        /// </summary>
        public static System.Windows.Point ToRelative(this System.Windows.Point absolute, System.Windows.Size size)
        {
            return new System.Windows.Point(absolute.X / size.Width, absolute.Y / size.Height);
        }

        /// <summary>
        /// A size in another size's units as fractions (0..1) of it; the inverse of ToAbsolute.
        /// </summary>
        public static System.Windows.Size ToRelative(this System.Windows.Size absolute, System.Windows.Size size)
        {
            return new System.Windows.Size(absolute.Width / size.Width, absolute.Height / size.Height);
        }

        public static SharpDX.Vector2 ToVector2(this System.Windows.Point point)
        {
            return new SharpDX.Vector2((float)point.X, (float)point.Y);
        }

        public static SharpDX.Size2F ToSize2F(this System.Windows.Size size)
        {
            return new SharpDX.Size2F((float)size.Width, (float)size.Height);
        }

        public static System.Windows.Size ToSize(this SharpDX.Size2F size)
        {
            return new System.Windows.Size(size.Width, size.Height);
        }
    }
}
