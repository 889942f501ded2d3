using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Helpers;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Ui;
using Garvanex.Infrastructure.Utililities;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Maps
{
    /// <summary>
    /// Represents a camera.
    /// </summary>
    public class CsCamera : Camera, ICsObjectWrapper, ICsMapItem, IInitializableMapItem, ITrackable
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsCamera"/> class.
        /// </summary>
        public CsCamera()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsCamera"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsCamera(CsCamera other)
            : base(other)
        {
            // The server item and resource are shared with the source, not copied.
            this.MapItem = other.MapItem;
            this.LinkedResource = other.LinkedResource;
        }

        #region ICsObjectWrapper Members

        /// <summary>
        /// Gets the map item.
        /// </summary>
        public MapItem MapItem
        {
            get;
            private set;
        }

        public IResource LinkedResource { get; private set; }

        /// <summary>
        /// A camera has only one link, so the second link reports the same resource.
        /// </summary>
        public IResource LinkedResource2
        {
            get { return LinkedResource; }
        }

        #endregion

        public ICSObject CSObject
        {
            get { return MapItem; }
        }

        #region IInitializableMapItem Members

        public bool Initialize(MapData data, MapItem mapItem, IDictionary<int, IResource> resources)
        {
            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            this.MapItem = mapItem;
            this.LinkedResource = resource;
            // The kind's name and a number counting cameras already in the map; with 2 present,
            // this becomes camera 3.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.Camera_DefaultTitle_Format, (MapItemType)mapItem.Type, data.GetAllItems().OfType<Camera>().Count() + 1);

            // The tracking flag is set before the saved display settings are applied.
            this.IsLocationTrackable = mapItem.Trackable;

            // Returns true only when non-blank saved settings are applied.
            if (!string.IsNullOrWhiteSpace(mapItem.UIData) && this.SetUiData(data, mapItem.UIData))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region ITrackable Members

        /// <summary>
        /// Updates the objcet's location and heading.
        /// </summary>
        /// <param name="coordinate">The coordinate location, or null if it is unknown.</param>
        /// <param name="heading">The heading (in degrees), or null if it is unknown.</param>
        public void Update(GeoCoordinate? coordinate, double? heading)
        {
            // A null coordinate leaves the current location unchanged; the coordinate is converted
            // using the scene bounds, so SceneData must be set.
            if(coordinate.HasValue)
            {
                this.Location = coordinate.Value.ToPoint(this.SceneData.Bounds);
            }

            // A null heading leaves the current direction unchanged.
            if (heading.HasValue)
            {
                // The radius is saved first because setting RadiusVector can change _radius; it is
                // written back afterwards so only the direction changes.
                double radius = _radius;
                // The vector starts pointing straight up, taken as heading 0, and is then rotated
                // by the heading in degrees.
                var vector = new Vector(0, -radius);
                vector = vector.Rotate(heading.Value);
                this.RadiusVector = vector;
                _radius = radius;
            }
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// Creates a new object that is a copy of the current instance.
        /// </summary>
        /// <returns>
        /// A new object that is a copy of this instance.
        /// </returns>
        public override object Clone()
        {
            return new CsCamera(this);
        }

        #endregion

        #region ITrackable Members

        /// <summary>
        /// The explicit implementation exposes the flag read from the server item in Initialize.
        /// </summary>
        bool ITrackable.IsLocationTrackable
        {
            get { return this.IsLocationTrackable; }
        }

        #endregion
    }
}
