// Stands in for the client library's map loader: reads a map from the stand-in server when asked, reports no live states.
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;

namespace Clt
{
    /// <summary>
    /// Loads one map for its handlers: the map, its items, the resources they link to and the
    /// map's background image, read through a session.
    /// </summary>
    public class MapLoader : IDisposable
    {
        private readonly AdminSession _session;
        private readonly int _mapId;
        private readonly List<IManagedMapStatusHandler> _handlers = new List<IManagedMapStatusHandler>();

        public MapLoader(AdminSession session, int mapId)
        {
            _session = session;
            _mapId = mapId;
        }

        public void AddStatusHandler(IManagedMapStatusHandler handler)
        {
            lock (_handlers)
            {
                _handlers.Add(handler);
            }
        }

        public void RemoveStatusHandler(IManagedMapStatusHandler handler)
        {
            lock (_handlers)
            {
                _handlers.Remove(handler);
            }
        }

        /// <summary>
        /// Reads the map again and hands each handler its own batch. A map that is not there
        /// throws the server's ObjectNotFound.
        /// </summary>
        public void UpdateConfiguration()
        {
            List<IManagedMapStatusHandler> handlers;
            lock (_handlers)
            {
                handlers = _handlers.ToList();
            }

            foreach (IManagedMapStatusHandler handler in handlers)
            {
                handler.OnConfigurationUpdated(Read());
            }
        }

        public void Dispose()
        {
            lock (_handlers)
            {
                _handlers.Clear();
            }
        }

        private MapConfigurationUpdatingEventArgs Read()
        {
            Map map = _session.GetObjects(new[] { CSObjectTypes.Maps }, DatabaseType.Configuration)
                .GetCsObjects<Map>()
                .FirstOrDefault(x => x.Id == _mapId);
            if (map == null)
            {
                throw new CSException(Error.ObjectNotFound);
            }

            List<MapItem> items = _session.GetObjects(new[] { CSObjectTypes.ConfigurationMapObject }, DatabaseType.Configuration)
                .GetCsObjects<MapItem>()
                .Where(x => x.ResourceId == _mapId)
                .ToList();
            var linkedIds = new HashSet<int>(items.SelectMany(x => new[] { x.LinkedResourceId, x.LinkedResourceId2 }).Where(x => x != 0));
            List<Resource> resources = _session.GetObjects(Enum.GetValues(typeof(CSObjectTypes)).Cast<CSObjectTypes>(), DatabaseType.Configuration)
                .GetCsObjects<Resource>()
                .Where(x => linkedIds.Contains(x.Id))
                .GroupBy(x => x.Id)
                .Select(x => x.First())
                .ToList();
            var binaryDatas = new List<BinaryData>();
            if (map.ImageData != null && map.ImageData.Length > 0)
            {
                binaryDatas.Add(new BinaryData { Name = map.Id.ToString(), Data = map.ImageData });
            }

            return new MapConfigurationUpdatingEventArgs
            {
                Map = map,
                Items = items,
                Resources = resources,
                BinaryDatas = binaryDatas,
                GeoMapUrl = map is GeoMap ? _session.GetGeoMapUrl() : null,
            };
        }
    }
}
