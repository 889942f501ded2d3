/*
 * An event row is equal to another only when both hold the same resource id and the very same
 * Event instance. That decides which rows ItemSourceViewModel.SetItems keeps, adds or drops when
 * it compares the old and new rows as hash sets.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using CentralServer;

	using Garvanex.Infrastructure.Tools;
	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.TableViews;

	public sealed class EventGridItem : EventActionGridItem<Event>
	{
		public EventGridItem(Event @event, int resourceId) : base(@event, resourceId)
		{
		}

		#region Overridden methods

		public override bool Equals(object obj)
		{
			EventGridItem eventGridItem = obj as EventGridItem;

			if (eventGridItem == null)
			{
				return false;
			}

			return (this.ResourceId == eventGridItem.ResourceId) && ReferenceEquals(this.Item, eventGridItem.Item);
		}

		public override int GetHashCode()
		{
			// The hash uses the same two values as Equals, so equal rows always hash alike inside
			// a HashSet.
			return HashHelper.GetHashCode(this.ResourceId, this.Item);
		}

		#endregion
	}
}
