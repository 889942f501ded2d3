namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System.Collections.Generic;
	using System.Linq;

	using CentralServer;

	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Data;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;

	/// <summary>
	/// The event-action rules wizard: the events and the actions to pick from, and the rules the
	/// picks build. Adding makes one rule per picked event and action pair that has none yet; OK
	/// saves the new, changed and removed rules in one update request.
	/// </summary>
	public class EventsActionRulesConfiguratorViewModel : DialogViewModel
	{
		private static readonly CSObjectTypes[] QueriedTypes =
		{
			CSObjectTypes.Event, CSObjectTypes.Action, CSObjectTypes.EventCondition, CSObjectTypes.EventSchedule, CSObjectTypes.EventActionRule
		};

		/// <summary>
		/// The ids of the rules as last read from the server, to find those the user removed.
		/// </summary>
		private readonly HashSet<int> _storedRuleIds = new HashSet<int>();

		/// <param name="serverId">The server whose channels the snapshot and camera parameters are
		/// picked from; 0 for any.</param>
		public EventsActionRulesConfiguratorViewModel(int serverId = 0)
		{
			this.ServerId = serverId;
			this.Caption = Resources.EventsActionRulesConfiguratorViewModel_Caption;

			this.Events = new EventsViewModel { ParentViewModel = this };
			this.Actions = new ActionsViewModel { ParentViewModel = this };
			this.Rules = new RulesViewModel { ParentViewModel = this };

			this.AddActionCommand = new HardCommand(ExecuteAddActionCommand, CanExecuteAddActionCommand);
			this.RemoveRulesCommand = new HardCommand(ExecuteRemoveRulesCommand, () => this.Rules.GetSelectedItems().Any());
			this.OkCommand = new HardCommand(ExecuteOkCommand);
			this.CancelCommand = new HardCommand(() => this.Close(false));
			this.RegisterCommand(this.AddActionCommand);
			this.RegisterCommand(this.RemoveRulesCommand);
			this.RegisterCommand(this.OkCommand);
			this.RegisterCommand(this.CancelCommand);

			// The commands follow the picks made in the lists.
			this.Events.SelectedItemsChanged += (s, e) => this.Update();
			this.Actions.SelectedItemsChanged += (s, e) => this.Update();
			this.Actions.CurrentChanged += (s, e) => this.Update();
			this.Rules.SelectedItemsChanged += (s, e) => this.Update();
		}

		#region Properties

		public int ServerId { get; }

		public EventsViewModel Events { get; }

		public ActionsViewModel Actions { get; }

		public RulesViewModel Rules { get; }

		/// <summary>
		/// Makes a rule of each picked event with each picked action.
		/// </summary>
		[Command(true)]
		public ICommand AddActionCommand { get; }

		/// <summary>
		/// Removes the picked rules.
		/// </summary>
		[Command(true)]
		public ICommand RemoveRulesCommand { get; }

		[Command(true)]
		public ICommand OkCommand { get; }

		[Command(true)]
		public ICommand CancelCommand { get; }

		#endregion

		#region Public methods

		/// <summary>
		/// Reads the events, actions, conditions, schedules and rules from the server and shows the
		/// stored rules.
		/// </summary>
		public void Load()
		{
			this.Query();

			var rules = Globals.CurrentSession.DataReader.GetCache<EventActionRule>().Values.ToList();
			_storedRuleIds.Clear();
			_storedRuleIds.UnionWith(rules.Select(x => x.Id));
			this.Rules.SetItems(rules.Select(x => new RuleGridItem(x)));
		}

		/// <summary>
		/// Reads the events, actions, conditions and schedules again (after one was created or
		/// edited) and lists them; the rules being edited stay as they are.
		/// </summary>
		public void Query()
		{
			var reader = Globals.CurrentSession.DataReader;
			reader.Refresh(QueriedTypes);

			this.Events.SetItems(reader.GetCache<Event>().Values.Select(x => new EventGridItem(x, x.SourceId)));
			this.Actions.SetItems(reader.GetCache<Action>().Values.Select(x => new ActionGridItem(x, x.TargetId)));
		}

		/// <summary>
		/// Makes one rule of each picked event with each picked action, unless a rule of that event
		/// from that source already runs that action on that target; returns the rules made.
		/// </summary>
		public IList<RuleGridItem> AddRules(IEnumerable<EventGridItem> events, IEnumerable<ActionGridItem> actions)
		{
			var actionList = actions.ToList();
			var added = new List<RuleGridItem>();
			foreach (var @event in events)
			{
				foreach (var action in actionList)
				{
					if (this.Rules.Items.Concat(added).Any(x => IsRuleOf(x.Rule, @event, action)))
					{
						continue;
					}

					var rule = new EventActionRule
					{
						Id = Globals.CurrentSession.IdGenerator.GetNextId(),
						EventId = @event.Item.Id,
						SourceId = @event.ResourceId,
						ActionId = action.Item.Id,
						TargetId = action.ResourceId,
					};
					rule.ActionParameterId = rule.GetDefaultActionParameterId(Globals.CurrentSession.DataReader.Cache);
					added.Add(new RuleGridItem(rule));
				}
			}

			this.Rules.AddItems(added);
			return added;
		}

		/// <summary>
		/// Saves the rules: adds the new ones, updates the changed ones and deletes the removed
		/// ones, in one update request; then reads them again.
		/// </summary>
		public void Save()
		{
			var request = new UpdateRequest();
			foreach (var item in this.Rules.Items)
			{
				if (item.Rule.IsNew() || item.IsChanged)
				{
					request.UpdateRequestObjects.Add(item.Rule.ToUpdateRequestObject());
				}
			}

			var kept = new HashSet<int>(this.Rules.Items.Select(x => x.Rule.Id));
			foreach (var id in _storedRuleIds.Where(x => !kept.Contains(x)))
			{
				request.UpdateRequestObjects.Add(new EventActionRule { Id = id }.ToDeleteRequestObject());
			}

			if (request.UpdateRequestObjects.Count > 0)
			{
				Globals.CurrentSession.DataManager.Update(request);
			}

			this.Load();
		}

		#endregion

		#region Utility methods

		private static bool IsRuleOf(EventActionRule rule, EventGridItem @event, ActionGridItem action)
		{
			return rule.EventId == @event.Item.Id && rule.SourceId == @event.ResourceId
				&& rule.ActionId == action.Item.Id && rule.TargetId == action.ResourceId;
		}

		private IEnumerable<ActionGridItem> GetPickedActions()
		{
			var picked = this.Actions.GetSelectedItems();
			return picked.Any() ? picked : (this.Actions.Current != null ? new[] { this.Actions.Current } : new ActionGridItem[0]);
		}

		private bool CanExecuteAddActionCommand()
		{
			return this.Events.GetSelectedItems().Any() && this.GetPickedActions().Any();
		}

		private void ExecuteAddActionCommand()
		{
			var added = this.AddRules(this.Events.GetSelectedItems(), this.GetPickedActions());
			this.Rules.SetSelectedItems(added);
		}

		private void ExecuteRemoveRulesCommand()
		{
			this.Rules.RemoveAndClear(this.Rules.GetSelectedItems().ToList(), new RuleGridItem[0]);
			this.Rules.SetSelectedItems(null);
		}

		private void ExecuteOkCommand()
		{
			this.Save();
			this.Close(true);
		}

		#endregion
	}
}
