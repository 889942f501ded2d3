/*
 * A rule grid row wraps one event-action rule and renders it as two HTML strings. EventHtml shows
 * source and event. ActionHtml shows target and action, plus a second line with the condition,
 * schedule, pause timer and action parameter. It keeps an untouched copy of the rule so that
 * IsChanged can compare against it. Three equality comparers match rows by rule Id, by the full
 * rule contents, or by source and event.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;
	using System.Collections.Generic;
	using System.Linq;

	using Garvanex.Controls;
	using Garvanex.Data;
	using Garvanex.Infrastructure.Extensions;
	using Garvanex.Infrastructure.Tools;
	using Garvanex.Infrastructure.Utililities;
	using Garvanex.Infrastructure.Utililities.Controls;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;
	using Garvanex.Shell.Views.TableViews;

	using CentralServer;

	using Action = CentralServer.Action;

	public class RuleGridItem : TableItem, IChangeable, ICloneable, ICalculatable
	{
		public static readonly RuleGridItemEventComparer EventComparer = new RuleGridItemEventComparer();

		private readonly EventActionRule _originalRule;
		private readonly EventActionRule _rule;

		public RuleGridItem(EventActionRule eventActionRule)
		{
			// Two separate Clone results: _originalRule is the baseline for IsChanged and Clone,
			// while _rule is the copy that Rule exposes for editing.
			_originalRule = (EventActionRule)eventActionRule.Clone();
			_rule = (EventActionRule)eventActionRule.Clone();
		}

		#region Properties

		public string ActionHtml { get; private set; }

		public string EventHtml { get; private set; }

		public EventActionRule Rule
		{
			get { return _rule; }
		}

		#endregion

		#region ICalculatable implementations

		public void Calculate()
		{
			// JoinTitles drops blank names, so a rule with no source gives only the event name,
			// without a leading separator.
			this.EventHtml = this.JoinTitles(
				this.Rule.SourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter),
				this.Rule.EventId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			string ruleAsHtml = this.JoinTitles(
				this.Rule.TargetId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter),
				CsObjectHelpers.GetActionHtmlDisplayString(this.Rule.ActionId, this.Rule.TargetId, this.Rule.ActionParameter, Globals.CurrentSession.DataReader.Cache));

			string ruleParameterData = null;

			// Ids of 0 are skipped by ComposeText, so parts that are not set add neither text nor
			// separator.
			ComposeText(this.Rule.ConditionId, ref ruleParameterData, "  ");
			ComposeText(this.Rule.ScheduleId, ref ruleParameterData, "  ");

			string timerText = CsObjectHelpers.GetTimerString(_rule.PauseTime, _rule.PauseMode);

			// The timer text is added only for a non-zero PauseTime, with a clock icon when the
			// 16-pixel image store has one.
			if (this.Rule.PauseTime != 0)
			{
				if (ruleParameterData != null)
				{
					ruleParameterData += "  ";
				}

				bool timerImageIsValid = (UiGlobals.ImageStore16.Contains(ImageType.Time));

				ruleParameterData += (timerImageIsValid)
					? DxHtmlTools.AppendImageTag(string.Empty, ImageType.Time, DxHtmlTools.ImageVerticalAlignment.Middle) + " " + DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(timerText))
					: DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(timerText));
			}

			// No action id or no cached action gives a null action, which GetParamType maps to
			// ParamType.None.
			Action action = (this.Rule.ActionId != 0) ? Globals.CurrentSession.DataReader.Cache.GetItemOrDefault<Action>(this.Rule.ActionId) : null;

			ParamType paramType = this.GetParamType(action);

			this.ParamType = paramType;

			this.ComposeActionParameterText(paramType, ref ruleParameterData);

			// An action that takes a parameter but has ActionParameterId 0 shows the localized
			// not-specified text after the parameter type. Example: condition 5, no schedule, no
			// pause, a ChannelAction and parameter 0 give condition, then two spaces, the channel
			// label, one space, not specified.
			if ((paramType != ParamType.None) && (this.Rule.ActionParameterId == 0))
			{
				ComposeText(Resources.RuleGridItem_CalculateFields_not_specified, ref ruleParameterData, " ");
			}
			else
			{
				ComposeText(this.Rule.ActionParameterId, ref ruleParameterData, " ");
			}

			if (!string.IsNullOrEmpty(ruleParameterData))
			{
				// The parameter details go on a second line, after a break and a small spacer.
				ruleAsHtml = ruleAsHtml + "<br><size=4> <br></size>        " + ruleParameterData;
			}

			this.ActionHtml = ruleAsHtml;
		}

		#endregion

		#region IChangeable implementations

		public bool IsChanged
		{
			// Compares the edited rule against the snapshot taken in the constructor, using the
			// contents comparer rather than reference equality.
			get { return !Garvanex.Data.CsObjectEqualityComparer.Default.Equals(_originalRule, _rule); }
		}

		public void ResetChanges()
		{
		}

		public void RevertChanges()
		{
		}

		public event EventHandler DetectingChanges;

		#endregion

		#region ICloneable implementation

		public object Clone()
		{
			// Builds the new row from the original snapshot, so edits made through Rule are not
			// carried into the clone.
			return new RuleGridItem(_originalRule);
		}

		#endregion

		#region Utility methods

		public bool GetHasAction()
		{
			// True if either an action or a target is set, even when the other is missing.
			return (this.Rule.ActionId != 0) || (this.Rule.TargetId != 0);
		}

		public static IEqualityComparer<RuleGridItem> GetKeyEqualityComparer()
		{
			return new RuleGridItemKeyEqualityComparer();
		}

		public ParamType ParamType { get; private set; }

		private ParamType GetParamType(CentralServer.Action action)
		{
			if (action == null)
			{
				return ParamType.None;
			}

			// Only the listed action types take a parameter; every other type gives ParamType.None
			// and so adds no parameter text.
			switch (action.ActionType)
			{
				case ActionTypes.ExportSnapshotAction:
				case ActionTypes.SendMailAndSnapshotAction:
					return ParamType.ChannelForSnapshot;

				case ActionTypes.SendEventToClientAction:
					return ParamType.ChannelForSendEventToClient;

				case ActionTypes.CreateBookmarkAction:
					return ParamType.ChannelForCreateBookmark;

				case ActionTypes.BolidOrionAction:
					return ParamType.ChannelForBolidOrionCamera;

				case ActionTypes.ManageAccessControlDoorAction:
					return ParamType.AccessControlDoor;

				case ActionTypes.ManageAccessControlPartitionAction:
					return ParamType.AccessControlSecurityPartition;

				case ActionTypes.ManageAccessControlZoneAction:
					return ParamType.AccessControlSecurityZone;

				case ActionTypes.ManageAccessControlOutputAction:
					return ParamType.AccessControlSecurityOutput;

				case ActionTypes.ChannelAction:
					return ParamType.Channel;

				default:
					return ParamType.None;
			}
		}

		public static IEqualityComparer<RuleGridItem> GetUpdateEqualityComparer()
		{
			return new RuleGridItemUpdateEqualityComparer();
		}

		private void ComposeActionParameterText(ParamType type, ref string text)
		{
			if (type == ParamType.None)
			{
				return;
			}

			if (text != null)
			{
				text += "  ";
			}

			// The icon comes from the ImageTypeAttribute on the enum member; without one the
			// default ImageType is used, and it is drawn only if the image store contains it.
			ImageType imageType = (type.GetEnumAttributes<ImageTypeAttribute>().FirstOrDefault()?.ImageType).GetValueOrDefault();
			string displayName = type.GetEnumDisplayName().ToLower();

			text += (UiGlobals.ImageStore16.Contains(imageType))
				? DxHtmlTools.AppendImageTag(string.Empty, imageType, DxHtmlTools.ImageVerticalAlignment.Middle) + " " + DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(displayName))
				: DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(displayName));
		}

		private void ComposeText(int resourceId, ref string text, string separator)
		{
			if (resourceId == 0)
			{
				return;
			}

			if (text != null)
			{
				text = text + separator;
			}

			// Unlike the string overload, the text is not escaped here; the HTML display-name
			// formatter produces the markup.
			text = text + DxHtmlTools.Italize(resourceId.FormatWith(Globals.Formatters.ResourceHtmlDisplayNameFormatter));
		}

		private void ComposeText(string part, ref string text, string separator)
		{
			if (part == null)
			{
				return;
			}

			if (text != null)
			{
				text = text + separator;
			}

			text = text + DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(part));
		}

		private string JoinTitles(params string[] titles)
		{
			// The separator is escaped so that the angle brackets show as text inside the HTML.
			return string.Join(DxHtmlTools.EscapeHtmlTags(" >> "), titles.Where(x => !string.IsNullOrWhiteSpace(x)));
		}

		#endregion

		#region Nested types

		public class RuleGridItemKeyEqualityComparer : IEqualityComparer<RuleGridItem>
		{
			public bool Equals(RuleGridItem x, RuleGridItem y)
			{
				// Rows match on rule Id alone, so an edited copy still matches its source row.
				return object.Equals(x.Rule.Id, y.Rule.Id);
			}

			public int GetHashCode(RuleGridItem obj)
			{
				return obj.Rule.Id.GetHashCode();
			}
		}

		private class RuleGridItemUpdateEqualityComparer : IEqualityComparer<RuleGridItem>
		{
			public bool Equals(RuleGridItem x, RuleGridItem y)
			{
				// Rows match only when the whole rule content is equal under
				// CsObjectEqualityComparer, which tells an edited rule apart from its source.
				return Garvanex.Data.CsObjectEqualityComparer.Default.Equals(x.Rule, y.Rule);
			}

			public int GetHashCode(RuleGridItem obj)
			{
				return Garvanex.Data.CsObjectEqualityComparer.Default.GetHashCode(obj.Rule);
			}
		}

		#endregion Nested types

	}
}
