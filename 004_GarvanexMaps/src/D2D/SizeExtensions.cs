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
    }
}
