/*
 * Adapts a server Map into image-map data. The factory class creates empty instances, and Create
 * fills one by running Initialize. Initialize sets a green background and, when the map carries
 * XML UI data, sizes the map and places the background image from values stored relative to that
 * size. Create then builds an item through the factory for each MapItem and lets
 * IInitializableMapItem items read their record and the id-keyed resources. It keeps only non-null
 * items.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using MapItem=CentralServer.MapItem;
using Garvanex.D2D.Maps.ImageMap;
using Garvanex.Infrastructure.Serialization;
using SD=SharpDX;
using DrawingPointF=System.Drawing.PointF;
using DrawingSizeF=System.Drawing.SizeF;

namespace Garvanex.Maps.ImageMap
	{
	public class ClientImageMapDataFactory:ClientMapDataFactory
		{
		public override MapData CreateMapData()
			{return new ClientImageImageMapData();}
		}

	// ReSharper disable HeuristicUnreachableCode
	public class ClientImageImageMapData:ImageMapData,ICsObjectWrapper
		{
		public ClientImageImageMapData()
			{}

		public ClientImageImageMapData(ClientImageImageMapData other):base(other)
			{Map=other.Map;}

		public int Id {get {return Map.Id;}}

		public Map Map{get; private set;}

		public ICSObject CSObject{get {return Map;}}

		public override object Clone()
			{return new ClientImageImageMapData(this);}

		public static ClientImageImageMapData Create(IMapDataFactory factory, Map map,
			IList<MapItem> mapItems, IList<Resource> resources)
			{
			var ret=new ClientImageImageMapData();
			ret.Initialize(map);
			// ToDictionary throws on duplicate resource ids.
			var resourceDict=resources.ToDictionary(x => x.Id,x => (IResource)x);
			foreach(var mapItem in mapItems)
				{
				var type=(MapItemType)mapItem.Type;
				var item=factory.CreateMapItem(ret,type);
				
				var x=item as IInitializableMapItem;
			
				if(x!=null)
					x.Initialize(ret,mapItem,resourceDict);

				if(item!=null)
					ret.Items.Add(item);
				}
			return ret;
			}

		public bool Initialize(Map map)
			{
			// Set before the early return, so the green color applies even when the map has no UI
			// data.
			Background.Color=SD.Color.Green;
			Map=map;
			if(string.IsNullOrWhiteSpace(map.UIData))
				return true;
			CsMapUiData uiData;
			if(map.UIData.TryDeserializeXml(out uiData))
				{
				// Size must be assigned first, because the next two lines convert the stored
				// relative location and size into absolute values against it.
				Size=uiData.Size.ToWindowsSize();
				Background.Location=uiData.RelativeImageLocation.ToPoint().ToAbsolute(Size);
				Background.Size=uiData.RelativeImageSize.ToWindowsSize().ToAbsolute(Size);
				return true;
				}
			// Unparsable XML leaves Size and the background placement at their defaults and
			// returns false.
			return false;
			}
		}
	}
