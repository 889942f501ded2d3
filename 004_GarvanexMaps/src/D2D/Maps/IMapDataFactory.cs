namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// Makes the scenes and items of one kind of map, so the editor places items the caller knows.
    /// </summary>
    public interface IMapDataFactory
    {
        MapData CreateMapData();

        /// <summary>
        /// A new item of the type for the scene, or null when the factory makes none of that type.
        /// </summary>
        MapItem CreateMapItem(MapData data, MapItemType type);
    }
}
