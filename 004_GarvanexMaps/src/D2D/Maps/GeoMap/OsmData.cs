namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>
    /// Where a geo map's tiles come from.
    /// </summary>
    public class OsmData
    {
        /// <summary>
        /// The tile server's address; empty when tiles are not drawn.
        /// </summary>
        public string BaseUrl { get; set; }
    }
}
