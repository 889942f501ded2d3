/*
 * Event argument types that carry map resources, one item's data, or a selection of items.
 * MapItemData pairs a server object with its linked resource and the item's location.
 */
using System;
using System.Collections.Generic;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.Maps;

namespace Garvanex.Maps
	{
	public class MapResourcesEventArgs:EventArgs
		{
		public MapResourcesEventArgs(MapResources resources)
			{Resources=resources;}

		public MapResources Resources{get; private set;}
		}

	public class MapDataEventArgs:EventArgs
		{
		public MapDataEventArgs(MapItemData mapItemData)
			{MapItemData=mapItemData;}

		public MapItemData MapItemData{get; private set;}
		}

	public class MapSelectionEventArgs:EventArgs
		{
		public MapSelectionEventArgs(IList<MapItemData> selection)
			{Selection=selection;}

		public IList<MapItemData> Selection{get; private set;}
		}

	public class MapItemData
		{
		public MapItemData(ICSObject csObject, IResource linkedResource, System.Windows.Point itemLocation)
			{
			Source=csObject;
			LinkedResource=linkedResource;
			ItemLocation=itemLocation;
			}

		/// <summary>
		/// These properties are set only in the constructor, so a MapItemData instance stays fixed
		/// once built.
		/// </summary>
		public ICSObject Source{get; private set;}
		public IResource LinkedResource{get; private set;}
		/// <summary>
		/// A WPF point in the element's own units, not converted to pixels.
		/// </summary>
		public System.Windows.Point ItemLocation{get; private set;}
		}
	}
