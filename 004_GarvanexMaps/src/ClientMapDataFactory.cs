/*
 * Turns a map item type into a new, still empty client-side map item. CreateMapItem switches on
 * the type and forwards to one protected virtual creator per kind, and each base creator returns a
 * new Cs-prefixed wrapper built with its parameterless constructor. A subclass must supply
 * CreateMapData and can override single creators to change one kind without touching the switch.
 * The map data is passed through to every creator, but the base versions ignore it.
 */
using Garvanex.D2D.Maps;

namespace Garvanex.Maps
{
    /// <summary>
    /// A class that can create a <see cref="MapItem"/> from the specified <see cref="MapItemType"/>.
    /// </summary>
    public abstract class ClientMapDataFactory : IMapDataFactory
    {
        #region IMapDataFactory Members

        /// <summary>
        /// Creates the map data.
        /// </summary>
        /// <returns></returns>
        public abstract MapData CreateMapData();

        /// <summary>
        /// Creates the map item.
        /// </summary>
        /// <param name="data">The map data.</param>
        /// <param name="type">The type.</param>
        public virtual MapItem CreateMapItem(MapData data, MapItemType type)
        {
            // Each case hands off to its own creator, so an override of, say, CreateDoor changes
            // only doors.
            switch (type)
            {
                case MapItemType.Camera:
                    return this.CreateCamera(data);
                case MapItemType.MAP_LINK:
                    return this.CreateMapLink(data);
                case MapItemType.USER_BUTTON:
                    return this.CreateUserButton(data);
                case MapItemType.SHARED_LAYOUT:
                    return this.CreateSharedLayout(data);
                case MapItemType.DOOR:
                    return this.CreateDoor(data);
                case MapItemType.INDICATOR:
                    return this.CreateIndicator(data);
                case MapItemType.WEBPAGE:
                    return this.CreateWebpage(data);
                case MapItemType.DATA_CHANNEL:
                    return this.CreateDataChannel(data);
                case MapItemType.ZONE:
                    return this.CreateZone(data);
                case MapItemType.ACCESS_CONTROL_MAP_ICON_ITEM:
                    return this.CreateAccessControlMapIconItem(data);
                // A type with no case here, such as a newly added enum value, gives null, so
                // callers must check the result before using it.
                default:
                    return null;
            }
        }

        /// <summary>
        /// The wrapper returned here has no backing MapItem, linked resource or title yet; its
        /// Initialize method is what sets them from the server record.
        /// </summary>
        protected virtual AccessControlMapIconItem CreateAccessControlMapIconItem(MapData mapData)
        {
            return new CsAccessControlMapIconItem();
        }

        /// <summary>
        /// The mapData argument is unused in this base version; an override can use it to set up
        /// the camera differently.
        /// </summary>
        protected virtual Camera CreateCamera(MapData mapData)
        {
            return new CsCamera();
        }

        protected virtual DataChannel CreateDataChannel(MapData mapData)
        {
            return new CsDataChannel();
        }

        protected virtual Door CreateDoor(MapData mapData)
        {
            return new CsDoor();
        }

        protected virtual Indicator CreateIndicator(MapData mapData)
        {
            return new CsIndicator();
        }

        protected virtual MapLink CreateMapLink(MapData mapData)
        {
            return new CsMapLink();
        }

        protected virtual SharedLayout CreateSharedLayout(MapData mapData)
        {
            return new CsSharedLayout();
        }

        protected virtual UserButton CreateUserButton(MapData mapData)
        {
            return new CsUserButton();
        }

        protected virtual Webpage CreateWebpage(MapData mapData)
        {
            return new CsWebpage();
        }

        protected virtual Zone CreateZone(MapData mapData)
        {
            return new CsZone();
        }

        #endregion
    }
}
