/*
 * Factory override whose created map data is the geo-map client type, ClientGeoGeoMapData.
 */
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure;
using CentralServer;

namespace Garvanex.Maps.GeoMap
	{
	public class ClientGeoMapDataFactory:ClientMapDataFactory
		{
		public override MapData CreateMapData()
			{return new ClientGeoGeoMapData();}
		}
	}
