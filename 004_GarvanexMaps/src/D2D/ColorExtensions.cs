namespace Garvanex.D2D
{
    public static class ColorExtensions
    {
        /// <summary>
        /// A GDI+ colour as the renderer's colour, alpha kept.
        /// </summary>
        public static SharpDX.Color ToColor(this System.Drawing.Color color)
        {
            return new SharpDX.Color(color.R, color.G, color.B, color.A);
        }

        /// <summary>
        /// The render target's transform as a matrix of the scene's points.
        /// </summary>
        public static System.Windows.Media.Matrix ToMatrix(this SharpDX.Matrix3x2 matrix)
        {
            return new System.Windows.Media.Matrix(matrix.M11, matrix.M12, matrix.M21, matrix.M22, matrix.M31, matrix.M32);
        }

        /// <summary>
        /// The renderer's colour as a GDI+ colour, alpha kept.
        /// </summary>
        public static System.Drawing.Color ToColor(this SharpDX.Color color)
        {
            return System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
        }
    }
}
