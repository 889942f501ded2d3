/*
 * Serializable holder for the geo map's home position and lock flag, read from the map's XML UI
 * data.
 */
using System;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Maps.GeoMap
    {
	[Serializable]
    public class GeoMapUiData
        {
        public GeoPosition HomePosition{get;set;}
        public bool LockPosition{get;set;}
        }
    }
