using System.Windows;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A camera: an icon with the sector it sees, a vector from the icon (its length the sector's
    /// radius, its direction where the camera looks).
    /// </summary>
    public class Camera : MapItem
    {
        /// <summary>
        /// The sector's radius in scene units, kept apart from the vector so that a zero-length
        /// vector keeps the radius.
        /// </summary>
        protected double _radius;

        private Vector _radiusVector;

        public Camera()
        {
            _radius = 50;
            _radiusVector = new Vector(0, -_radius);
            SectorColor = new SharpDX.Color4(0, 0.5f, 1, 0.3f);
        }

        public Camera(Camera other)
            : base(other)
        {
            _radius = other._radius;
            _radiusVector = other._radiusVector;
            IsLocationTrackable = other.IsLocationTrackable;
            ConnectionStatus = other.ConnectionStatus;
            SectorColor = other.SectorColor;
            UseIndicatorColor = other.UseIndicatorColor;
        }

        /// <summary>
        /// Where the camera looks; setting it sets the radius to its length unless it is zero.
        /// </summary>
        public Vector RadiusVector
        {
            get { return _radiusVector; }
            set
            {
                _radiusVector = value;
                if (value.Length > 0)
                {
                    _radius = value.Length;
                }
            }
        }

        public bool IsLocationTrackable { get; set; }

        public ConnectionStatus ConnectionStatus { get; set; }

        public SharpDX.Color4 SectorColor { get; set; }

        /// <summary>
        /// True when the sector takes the colour of the item's second linked resource.
        /// </summary>
        public bool UseIndicatorColor { get; set; }

        public override object Clone()
        {
            return new Camera(this);
        }
    }
}
