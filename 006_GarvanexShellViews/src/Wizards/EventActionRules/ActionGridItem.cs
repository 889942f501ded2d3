namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using CentralServer;

	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Shell.Helpers;

	/// <summary>
	/// Grid row for one action on one target resource.
	/// </summary>
	public sealed class ActionGridItem : EventActionGridItem<Action>
	{
		public ActionGridItem(Action action, int resourceId) : base(action, resourceId)
		{
		}

		/// <summary>
		/// The action's title, led by its icon, as the grid draws it.
		/// </summary>
		public string DisplayTitleHtml { get; private set; }

		public override void Calculate()
		{
			base.Calculate();
			this.DisplayTitleHtml = CsObjectHelpers.GetDisplayString(this.Item, true, true);
		}

		public override bool Equals(object obj)
		{
			// As for events: the same action under two resources gives two rows.
			return obj is ActionGridItem other && this.ResourceId == other.ResourceId && ReferenceEquals(this.Item, other.Item);
		}

		public override int GetHashCode()
		{
			return HashHelper.GetHashCode(this.ResourceId, this.Item);
		}
	}
}
