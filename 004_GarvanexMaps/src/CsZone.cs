using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Utililities;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Maps
{
    /// <summary>
    /// Represents a zone.
    /// </summary>
    public class CsZone : Zone, ICsObjectWrapper, ICsMapItem, IInitializableMapItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsZone"/> class.
        /// </summary>
        public CsZone()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsZone"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsZone(CsZone other)
            : base(other)
        {
            // Both links and the server item are shared with the source; a zone is the only kind
            // here that copies a separate second link.
            this.MapItem = other.MapItem;
            this.LinkedResource = other.LinkedResource;
            this.LinkedResource2 = other.LinkedResource2;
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
        /// Unlike the other items, a zone keeps its own second resource instead of repeating the
        /// first.
        /// </summary>
        public IResource LinkedResource2 { get; private set; }

        #endregion

        public ICSObject CSObject
        {
            get { return MapItem; }
        }

        #region IInitializableMapItem Members

        public bool Initialize(MapData data, MapItem mapItem, IDictionary<int, IResource> resources)
        {
            this.MapItem = mapItem;

            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            // Either lookup can give null independently; only the first one affects the title.
            IResource resource2 = resources.GetValueOrDefault(mapItem.LinkedResourceId2);
            this.LinkedResource = resource;
            this.LinkedResource2 = resource2;
            // The number counts zones already in the map plus one.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.Zone_DefaultTitle_Format, data.GetAllItems().OfType<Zone>().Count() + 1);

            // Returns true only when non-blank saved settings are applied.
            if (!string.IsNullOrWhiteSpace(mapItem.UIData) && this.SetUiData(data, mapItem.UIData))
            {
                return true;
            }

            return false;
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
            return new CsZone(this);
        }

        #endregion
    }
}
