using System;

namespace CentralServer
{
    /// <summary>
    /// A geographic map: a map of the maps type drawn on geographic tiles.
    /// </summary>
    [Serializable]
    public class GeoMap : Map
    {
        public override ResourceType Type
        {
            get { return ResourceType.GeoMap; }
        }
    }
}
