/*
 * Contract for a map item that exposes its server MapItem record and two linked resources.
 */
using CentralServer;

namespace Garvanex.Maps
	{
	public interface ICsMapItem
		{
		IResource LinkedResource{get;}

		IResource LinkedResource2{get;}

		MapItem MapItem {get;}
		}
	}
