/*
 * Adapts a server Map into geo-map data for drawing. Create first runs Initialize, which stores
 * the Map and copies the home position and lock flag from the map's XML UI data. It then asks the
 * factory for one item per server MapItem, lets items that implement IInitializableMapItem read
 * their record and the resources looked up by id, and keeps every non-null item. The copy
 * constructor and Clone keep the same Map.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using MapItem=CentralServer.MapItem;
using Garvanex.D2D.Maps.GeoMap;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Serialization;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Maps.GeoMap
	{
	public class ClientGeoGeoMapData:GeoMapData,ICsObjectWrapper
		{
		public ClientGeoGeoMapData()
			{
			Attribution=new Attribution();
			}

		public ClientGeoGeoMapData(ClientGeoGeoMapData other):base(other)
			{Map=other.Map;}

		public int	Id	{get {return Map.Id;}}

		public Map Map{get; private set;}

		public ICSObject CSObject{get {return Map;}}

		public override object Clone()
			{return new ClientGeoGeoMapData(this);}

		public static ClientGeoGeoMapData Create(IMapDataFactory factory, Map map,
			IEnumerable<MapItem> mapItems, IEnumerable<Resource> resources)
			{
			var ret=new ClientGeoGeoMapData();
			ret.Initialize(map);
			// ToDictionary throws if two resources share an Id.
			var resourceDict=resources.ToDictionary(x => x.Id,x => (IResource)x);
			foreach(var mapItem in mapItems)
				{
				var type=(MapItemType)mapItem.Type;
				var item=factory.CreateMapItem(ret,type);

				var	x=item as IInitializableMapItem;
				if(x!=null)
					x.Initialize(ret,mapItem,resourceDict);

				if(item!=null)
					ret.Items.Add(item);
				}
			return ret;
			}

		public bool Initialize(Map map)
			{
			Map=map;
			// A map with no UI data keeps the default positions and counts as success. Unparsable
			// XML returns false, but Map is already set.
			if(string.IsNullOrWhiteSpace(map.UIData))
				return true;
			GeoMapUiData uiData;
			if(!map.UIData.TryDeserializeXml(out uiData))
				return false;
			HomePosition=uiData.HomePosition;
			LockPosition=uiData.LockPosition;
			return true;
			}
		}
	}
