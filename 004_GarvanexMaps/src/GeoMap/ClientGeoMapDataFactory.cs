using Csp=Garvanex.Csp.Data.Entities;
using Csp23=Garvanex.Csp.Data.Entities.Csp22;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Scenes;
using Garvanex.Infrastructure;
using CentralServer;
using Clt=CentralServer.GarvanexClient;

namespace Garvanex.Maps.GeoMap
	{
	/// <summary>
	/// Produces geographic map data for the client.
	/// </summary>
	public class ClientGeoMapDataFactory:ClientMapDataFactory
		{
		public override MapData CreateMapData()
			{return new ClientGeoGeoMapData();}
		}
	}
