namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An access-control icon: an image of the icon store in a colour, with its title.
    /// </summary>
    public class AccessControlMapIconItem : MapItem
    {
        /// <summary>
        /// The image of an icon linked to no resource.
        /// </summary>
        public const ImageType DefaultImageType = ImageType.MAP_ACS_DOOR;

        public AccessControlMapIconItem()
        {
            IconColor = SharpDX.Color.Gray;
            TitleColor = SharpDX.Color.Black;
        }

        public AccessControlMapIconItem(AccessControlMapIconItem other)
            : base(other)
        {
            DefaultIconId = other.DefaultIconId;
            IconColor = other.IconColor;
            TitleColor = other.TitleColor;
        }

        /// <summary>
        /// The icon store's id of the image drawn when the item's UI data names none.
        /// </summary>
        public string DefaultIconId { get; set; }

        public SharpDX.Color IconColor { get; set; }

        public SharpDX.Color TitleColor { get; set; }

        public override object Clone()
        {
            return new AccessControlMapIconItem(this);
        }
    }
}
