namespace Garvanex.D2D.Maps.GeoMap
{
    /// <summary>
    /// Where a geo map's tiles come from.
    /// </summary>
    public class OsmData
    {
        private string _baseUrl;

        /// <summary>
        /// Raised when the tiles to draw changed (another tile server).
        /// </summary>
        public event System.EventHandler Updated;

        /// <summary>
        /// The tile server's address; empty when tiles are not drawn.
        /// </summary>
        public string BaseUrl
        {
            get { return _baseUrl; }
            set
            {
                if (_baseUrl == value)
                {
                    return;
                }

                _baseUrl = value;
                Updated?.Invoke(this, System.EventArgs.Empty);
            }
        }
    }
}
