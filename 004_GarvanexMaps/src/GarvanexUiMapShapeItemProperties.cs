using Garvanex.D2D.Maps;

namespace Garvanex.Maps
{
    /// <summary>
    /// The grid properties of a map shape (a zone).
    /// </summary>
    public abstract class GarvanexUiMapShapeItemProperties<T> : GarvanexUiMapItemProperties<T> where T : Zone
    {
        protected GarvanexUiMapShapeItemProperties(T owner)
            : base(owner)
        {
        }
    }
}
