/*
 * Plain data holder for an action: id, title, optional priority, message, details, type, door and
 * cardholder, with no behavior.
 */
namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher {
	public class Action {
		public string Id { get; set; }
		public string Title { get; set; }
		public int? Priority { get; set; }
		public string Message { get; set; }
		public string Details { get; set; }

		public string Type { get; set; }

		public string Door { get; set; }

		public string Cardholder { get; set; }
	}
}
