using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Utililities;
using MapItem = CentralServer.MapItem;
using DataChannel = Garvanex.D2D.Maps.DataChannel;

namespace Garvanex.Maps
{
    /// <summary>
    /// Represents a data channel.
    /// </summary>
    public class CsDataChannel : DataChannel, ICsObjectWrapper, ICsMapItem, IInitializableMapItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsDataChannel"/> class.
        /// </summary>
        public CsDataChannel()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsDataChannel"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsDataChannel(CsDataChannel other)
            : base(other)
        {
            // The clone shares the same server item and linked resource instances with the source;
            // they are not deep-copied.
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
        /// A data channel has only one link, so the second link reports the same resource as the
        /// first.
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
            // A missing or unknown resource id gives null here, and a null resource leads to the
            // numbered default title.
            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            this.MapItem = mapItem;
            this.LinkedResource = resource;
            // The default number is the count of data channels already in the map plus one; with 2
            // present, the new one is numbered 3.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.DataChannel_DefaultTitle_Format, data.GetAllItems().OfType<DataChannel>().Count() + 1);

            // Returns true only when saved display settings exist and are applied; empty or
            // whitespace settings return false and the defaults stay.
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
            return new CsDataChannel(this);
        }

        #endregion
    }
}
