using Garvanex.D2D.Maps;

namespace Garvanex.Maps
{
    /// <summary>
    /// The grid properties of a map icon (an access-control icon).
    /// </summary>
    public abstract class GarvanexUiMapIconItemProperties<T> : GarvanexUiMapItemProperties<T> where T : AccessControlMapIconItem
    {
        protected GarvanexUiMapIconItemProperties(T owner)
            : base(owner)
        {
        }
    }
}
