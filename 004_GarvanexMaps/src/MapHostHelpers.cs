/*
 * Extension helpers that release everything held by a map configuration update's arguments.
 * GetDisposable gathers the map, items, resources and binary data into one DisposableCollection,
 * and Dispose disposes that collection at once.
 */
using System;
using System.Windows.Forms;
using Garvanex.D2D;
using Garvanex.Infrastructure.Utililities;
using Dx = SharpDX;

namespace Garvanex.Maps
	{
	public static class MapHostHelpers
		{
		public static void Dispose(this Clt.MapConfigurationUpdatingEventArgs args)
			{
			using(args.GetDisposable()) {}
			}

		public static IDisposable GetDisposable(this Clt.MapConfigurationUpdatingEventArgs args)
			{
			var ret=new DisposableCollection();
			ret.Add(args.Map);
			ret.Add(args.Items);
			ret.Add(args.Resources);
			ret.Add(args.BinaryDatas);
			return ret;
			}
		}
	}
