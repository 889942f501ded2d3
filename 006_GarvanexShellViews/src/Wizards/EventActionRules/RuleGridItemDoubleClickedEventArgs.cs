/*
 * Event arguments that carry the RuleGridItem which was double-clicked.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;

	public class RuleGridItemDoubleClickedEventArgs : EventArgs
	{
		#region Constructors & destructor

		public RuleGridItemDoubleClickedEventArgs(RuleGridItem ruleGridItem)
		{
			this.Item = ruleGridItem;
		}

		#endregion

		#region Properties

		public RuleGridItem Item { get; private set; }

		#endregion Properties
	}
}
