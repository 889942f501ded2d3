namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A link to another map: clicking it opens that map.
    /// </summary>
    public class MapLink : MapItem
    {
        public MapLink()
        {
        }

        public MapLink(MapLink other)
            : base(other)
        {
        }

        public override object Clone()
        {
            return new MapLink(this);
        }
    }
}
