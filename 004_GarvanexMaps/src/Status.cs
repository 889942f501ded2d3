using System.Drawing;
using Garvanex.ComponentModel;
using Garvanex.Csp.Series;
using Garvanex.D2D;
using Garvanex.D2D.Maps;
using Garvanex.D2D.Tools;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Ui;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Maps.ImageMap;
using Garvanex.Threading;
using Garvanex.Windows.Forms;
using Csp=Garvanex.Csp.Data.Entities;
using Csp23=Garvanex.Csp.Data.Entities.Csp22;
using Clt=CentralServer.GarvanexClient;
using CentralServer.Collections;
using Garvanex.Data.Entities;

namespace Garvanex.Maps
	{
	/// <summary>
	/// Holds only a color; nothing else is stored.
	/// </summary>
	class Status
		{
		public Color Color {get;set;}

		}
	}
