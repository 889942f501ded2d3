/*
 * Serializable layout of the image map's XML UI data. The background image's location and size are
 * stored relative to the map's Size, and the snap-grid settings are nullable, so they may be
 * absent.
 */
using System;
using System.Drawing;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure;
using CentralServer;
using DrawingPointF=System.Drawing.PointF;
using DrawingSizeF=System.Drawing.SizeF;

namespace Garvanex.Maps.ImageMap
	{
	[Serializable]
	public class CsMapUiData
		{
		public DrawingPointF RelativeImageLocation{get;set;}
		public DrawingSizeF RelativeImageSize{get;set;}
		public DrawingSizeF Size{get;set;}
		public bool? ShowSnapGrid{get;set;}
		public DrawingPointF? SnapGridScaleVector{get;set;}
		}
	}
