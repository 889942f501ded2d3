using System;

namespace CentralServer
{
    /// <summary>
    /// A map drawn on an image; the base of the server's maps, stored under the maps type.
    /// </summary>
    [Serializable]
    [CSObjectType(CSObjectTypes.Maps)]
    public class Map : Resource
    {
        public override ResourceType Type
        {
            get { return ResourceType.ImageMap; }
        }

        /// <summary>
        /// The map's background image as the file holds it (PNG, JPEG, ...); empty when it has none.
        /// </summary>
        public byte[] ImageData { get; set; }

        /// <summary>
        /// The client's XML of the map's own settings (its size, a geo map's home position).
        /// </summary>
        public string UIData { get; set; }
    }
}
