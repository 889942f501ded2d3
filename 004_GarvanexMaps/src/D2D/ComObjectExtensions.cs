namespace Garvanex.D2D
{
    public static class ComObjectExtensions
    {
        /// <summary>
        /// Takes one more reference on the native object, balancing the release of a wrapper made
        /// over a pointer the caller still holds.
        /// </summary>
        public static int AddReference(this SharpDX.ComObject comObject)
        {
            return ((SharpDX.IUnknown)comObject).AddReference();
        }
    }
}
