using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media.Effects;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Ui;
using Garvanex.Helpers;
using Garvanex.Data;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Maps
{
    /// <summary>
    /// Represents an access control map icon.
    /// </summary>
    public class CsAccessControlMapIconItem : AccessControlMapIconItem, ICsObjectWrapper, ICsMapItem, IInitializableMapItem
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CsAccessControlMapIconItem"/> class.
        /// </summary>
        public CsAccessControlMapIconItem()
        {

        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CsAccessControlMapIconItem"/> class.
        /// </summary>
        /// <param name="other">The model which data is being cloned.</param>
        public CsAccessControlMapIconItem(CsAccessControlMapIconItem other)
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
        /// This item has only one link, so the second link reports the same resource.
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
            // The server item is stored before the lookup, so it is set even if a later step
            // throws.
            this.MapItem = mapItem;

            IResource resource = resources.GetValueOrDefault(mapItem.LinkedResourceId);
            this.LinkedResource = resource;
            // The count covers every item in the map, not only access-control icons; with 7 items
            // of any kind present, the title number is 8.
            this.Title = resource != null ? resource.Title : String.Format(Properties.Resources.Item_DefaultTitle_Format, data.GetAllItems().Count() + 1);
            // Without a resource the icon falls back to the access-control door image.
            ImageType imageType = resource != null ? resource.GetImageType() : ImageType.MAP_ACS_DOOR;
            this.DefaultIconId = ImageHelpers.GetId(imageType);
            

            // Saved display settings are applied last, so they can override the default icon and
            // title set above.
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
            return new CsAccessControlMapIconItem(this);
        }

        #endregion
    }
}
