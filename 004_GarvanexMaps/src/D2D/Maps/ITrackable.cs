namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// An item that follows the GPS position of its device.
    /// </summary>
    public interface ITrackable
    {
        bool IsLocationTrackable { get; }

        /// <summary>
        /// Moves the item to the coordinate and turns it to the heading in degrees; null leaves
        /// that part as it is.
        /// </summary>
        void Update(GeoCoordinate? coordinate, double? heading);
    }
}
