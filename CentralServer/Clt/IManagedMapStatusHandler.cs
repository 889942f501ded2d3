namespace Clt
{
    /// <summary>
    /// Receives a map's configuration and the live states of its items from a map loader.
    /// </summary>
    public interface IManagedMapStatusHandler
    {
        /// <summary>
        /// A batch of changes: a new map with its items, or states and titles of the shown one.
        /// The handler owns the batch and disposes it.
        /// </summary>
        void OnConfigurationUpdated(MapConfigurationUpdatingEventArgs args);

        void OnGeoPositionUpdated(GeoPositionUpdatingEventArgs args);
    }
}
