/*
 * Keeps an access control definition together with Href-keyed lookups of its doors and event
 * types, rebuilt each time the definition is assigned.
 */
using System.Collections.Generic;
using System.Linq;
using Garvanex.Infrastructure.Annotations;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher {

	public class AccessControlContext {
		private AccessControlDefinition _accessControlDefinition;

		public AccessControlDefinition AccessControlDefinition {
			get {
				return _accessControlDefinition; 
			}
			set { 
				_accessControlDefinition = value;
				// A null definition sets both lookups to null, and two items sharing an Href make
				// ToDictionary throw ArgumentException. Assigning Doors or EventTypes directly
				// leaves the definition unchanged.
				EventTypes = _accessControlDefinition?.EventTypes.ToDictionary(x => x.Href);
				Doors = _accessControlDefinition?.Doors.ToDictionary(x => x.Href);
			}
		}

		public Dictionary<string, AccessControlItem> Doors { get; set; }
		public Dictionary<string, AccessControlItem> EventTypes { get; set; }
	}

	[UsedImplicitly]
	public class AccessControlDefinition {
		public int DoorCount { get; set; }
		public int EventTypeCount { get; set; }
		public List<AccessControlItem> Doors { get; set; }
		public List<AccessControlItem> EventTypes { get; set; }
	}

	public class AccessControlItem {
		public string Href { get; set; }
		public string Id { get; set; }
		public string Name { get; set; }

	}
}
