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
    /// Represents a door.
    /// </summary>
    public class CsDoor : Door, ICsObjectWrapper, ICsMapItem, IInitializableMapItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsDoor"/> class.
        /// </summary>
        public CsDoor()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsDoor"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsDoor(CsDoor other)
            : base(other)
        {
            // The copy keeps the source's server item and resource as shared references.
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
        /// A door has only one link, so the second link reports the same resource as the first.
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
            // An unknown resource id gives null, which selects the numbered default title below.
            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            this.MapItem = mapItem;
            this.LinkedResource = resource;
            // The number counts doors already in the map; with 4 doors present, this one becomes
            // door 5.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.Door_DefaultTitle_Format, data.GetAllItems().OfType<Door>().Count() + 1);

            // False means no saved layout was applied, either because it was blank or because
            // SetUiData rejected it.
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
            return new CsDoor(this);
        }

        #endregion
    }
}
