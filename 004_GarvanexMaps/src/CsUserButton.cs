using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Utililities;
using MapItem = CentralServer.MapItem;
using UserButton = Garvanex.D2D.Maps.UserButton;

namespace Garvanex.Maps
{
    /// <summary>
    /// Represents a user button.
    /// </summary>
    public class CsUserButton : UserButton, ICsObjectWrapper, ICsMapItem, IInitializableMapItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsUserButton"/> class.
        /// </summary>
        public CsUserButton()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsUserButton"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsUserButton(CsUserButton other)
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
        /// A user button has only one link, so the second link reports the same resource.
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
            // An unknown resource id gives null, which selects the numbered default title.
            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            this.MapItem = mapItem;
            this.LinkedResource = resource;
            // The number counts user buttons already in the map plus one.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.UserButton_DefaultTitle_Format, data.GetAllItems().OfType<UserButton>().Count() + 1);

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
            return new CsUserButton(this);
        }

        #endregion
    }
}
