/*
 * Rule rows match when they share both source id and event id, whatever their actions. The hash is
 * built from the same two ids, which keeps it consistent with Equals.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System.Collections.Generic;

	using Garvanex.Infrastructure.Utililities;

	public class RuleGridItemEventComparer : IEqualityComparer<RuleGridItem>
	{
		#region IEqualityComparer<RuleGridItem> implements

		public bool Equals(RuleGridItem x, RuleGridItem y)
		{
			return (x.Rule.EventId == y.Rule.EventId) && (x.Rule.SourceId == y.Rule.SourceId);
		}

		public int GetHashCode(RuleGridItem obj)
		{
			return HashHelper.GetHashCode(obj.Rule.SourceId, obj.Rule.EventId);
		}

		#endregion IEqualityComparer<RuleGridItem> implements
	}
}
