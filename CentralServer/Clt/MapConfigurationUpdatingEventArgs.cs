using System;
using System.Collections.Generic;
using CentralServer;
using Clt.DomainResources;
using Clt.Helpers;

namespace Clt
{
    /// <summary>
    /// One batch from a map loader. With a map: the map, its items, the resources they link to
    /// and the images it draws. Without: the changed titles of resources. Each status list holds
    /// the changes of that kind of state since the last batch, or is null when none changed.
    /// </summary>
    public class MapConfigurationUpdatingEventArgs : EventArgs
    {
        public Map Map { get; set; }

        public IList<MapItem> Items { get; set; }

        public IList<Resource> Resources { get; set; }

        public IList<BinaryData> BinaryDatas { get; set; }

        /// <summary>
        /// The tile server of a geo map.
        /// </summary>
        public string GeoMapUrl { get; set; }

        public ObjectUpdate<ChannelStatus> ChannelStatuses { get; set; }

        public ObjectUpdate<AccessControlItemStatusValue> AccessControlItemStatuses { get; set; }

        public ObjectUpdate<IndicatorStatus> IndicatorStatuses { get; set; }
    }
}
