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
    }
}
