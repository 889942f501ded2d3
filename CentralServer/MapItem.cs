using System;

namespace CentralServer
{
    /// <summary>
    /// A mark on a map: an item of a kind (camera, zone, …) placed on the map of <see cref="ResourceId"/>,
    /// linked to the resource it stands for. Where and how it is drawn is the client's UI data.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.ConfigurationMapObject)]
    public class MapItem : CSObject, IResourceOwned
    {
        /// <summary>
        /// The map the item is on.
        /// </summary>
        public int ResourceId { get; set; }

        /// <summary>
        /// The item's kind, as the client's map item type numbers it.
        /// </summary>
        public int Type { get; set; }

        /// <summary>
        /// The resource the item stands for; 0 when it is linked to none.
        /// </summary>
        public int LinkedResourceId { get; set; }

        /// <summary>
        /// A second resource (the indicator whose colour the item shows); 0 when none.
        /// </summary>
        public int LinkedResourceId2 { get; set; }

        /// <summary>
        /// The client's XML of the item's place and look on the map.
        /// </summary>
        public string UIData { get; set; }

        /// <summary>
        /// True when the item follows the GPS position of its resource.
        /// </summary>
        public bool Trackable { get; set; }
    }
}
