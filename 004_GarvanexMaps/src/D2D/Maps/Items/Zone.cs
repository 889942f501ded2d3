namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A zone: an area filled in its colour.
    /// </summary>
    public class Zone : MapItem
    {
        public Zone()
        {
            Color = new SharpDX.Color(0, 128, 255, 80);
        }

        public Zone(Zone other)
            : base(other)
        {
            Color = other.Color;
            UseIndicatorColor = other.UseIndicatorColor;
        }

        public SharpDX.Color Color { get; set; }

        /// <summary>
        /// True when the zone takes the colour of its second linked resource.
        /// </summary>
        public bool UseIndicatorColor { get; set; }

        public override object Clone()
        {
            return new Zone(this);
        }
    }
}
