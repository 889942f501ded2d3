/*
 * Contract for items that fill themselves from a server MapItem and resources keyed by id. Both
 * Create methods call it before adding the item.
 */
using System.Collections.Generic;
using CentralServer;
using Garvanex.D2D.Maps;
using MapItem = CentralServer.MapItem;

namespace Garvanex.Maps
    {
    public interface IInitializableMapItem
        {
        bool Initialize(MapData data, MapItem mapItem, IDictionary<int,IResource> resources);
        }
    }
