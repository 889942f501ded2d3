namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A shared layout: clicking it shows the layout.
    /// </summary>
    public class SharedLayout : MapItem
    {
        public SharedLayout()
        {
        }

        public SharedLayout(SharedLayout other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new SharedLayout(this);
        }
    }
}
