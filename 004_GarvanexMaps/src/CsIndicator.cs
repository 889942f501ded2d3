using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Utililities;
using MapItem = CentralServer.MapItem;
using Indicator = Garvanex.D2D.Maps.Indicator;

namespace Garvanex.Maps
{
    /// <summary>
    /// Represents an indicator.
    /// </summary>
    public class CsIndicator : Indicator, ICsObjectWrapper, ICsMapItem, IInitializableMapItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsIndicator"/> class.
        /// </summary>
        public CsIndicator()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsIndicator"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsIndicator(CsIndicator other)
            : base(other)
        {
            // The server item and second link are shared with the source, not copied.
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
        /// The second link reports the same stored resource as the first.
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
            // The server item is stored before the lookups.
            this.MapItem = mapItem;

            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            // The title and the stored link both come from the first linked resource.
            this.LinkedResource = resource;
            // The number counts indicators already in the map; with 1 present, this becomes
            // indicator 2.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.Indicator_DefaultTitle_Format, data.GetAllItems().OfType<Indicator>().Count() + 1);

            // False means the saved settings were blank or SetUiData did not apply them.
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
            return new CsIndicator(this);
        }

        #endregion
    }
}
