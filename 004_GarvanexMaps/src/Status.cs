/*
 * Small holder of a single color, visible only inside this assembly.
 */
using System.Drawing;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Ui;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Maps.ImageMap;

namespace Garvanex.Maps
	{
	class Status
		{
		public Color Color {get;set;}

		}
	}
