/*
 * Builds the event-action rules dialog as three equal columns: the event list, the actions view
 * and the rule list, with the command buttons in the left command panel. The data sources and the
 * OK and Cancel bindings are attached in OnLoad. Each list's selection is passed into its model so
 * the rule commands act on the picked rows.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;
	using System.Linq;
	using System.Windows.Forms;

	using Garvanex.Controls.Controls;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;

	/// <summary>
	/// The event-action rules wizard's dialog: the events (pick one or more), the actions (the
	/// actions view) and the rules; the buttons below add a rule per picked event and action, remove
	/// the picked rules and set their condition, schedule, pause timer and parameter.
	/// </summary>
	public class EventsActionRulesConfiguratorView : DialogControlBase, IDialogView
	{
		/// <summary>
		/// Both lists allow multi-selection, and their text is supplied through the Format event.
		/// </summary>
		private readonly ListBox _events;
		private readonly ActionsView _actions;
		private readonly ListBox _rules;

		public EventsActionRulesConfiguratorView(EventsActionRulesConfiguratorViewModel viewModel)
		{
			this.ViewModel = viewModel;
			this.Name = "EventsActionRulesConfiguratorView";
			this.Size = new System.Drawing.Size(1000, 560);

			_events = new ListBox { Name = "_events", Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, FormattingEnabled = true };
			// Each event row is shown by its item's title.
			_events.Format += (s, e) => e.Value = ((EventGridItem)e.ListItem).Item.Title;
			_actions = new ActionsView { Name = "_actions", Dock = DockStyle.Fill, ViewModel = viewModel.Actions };
			_rules = new ListBox { Name = "_rules", Dock = DockStyle.Fill, SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, FormattingEnabled = true };
			// Each rule row is shown through the shared rule display string helper.
			_rules.Format += (s, e) => e.Value = CsObjectHelpers.GetRuleDisplayString(((RuleGridItem)e.ListItem).Rule);

			// Three columns of 33.3 percent each share the width equally, with a single row taking
			// the full height.
			var table = new TableLayoutPanel { Name = "_table", Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
			for (int i = 0; i < 3; i++)
			{
				table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.3F));
			}

			table.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			table.Controls.Add(_events, 0, 0);
			table.Controls.Add(_actions, 1, 0);
			table.Controls.Add(_rules, 2, 0);
			this.Panel.Controls.Add(table);

			// Each button's enabled state and click follow its command through the binding.
			this.AddCommandButton("_addRules", Resources.EventsActionRulesConfiguratorView_AddRules_Text, viewModel.AddActionCommand);
			this.AddCommandButton("_removeRules", Resources.EventsActionRulesConfiguratorView_RemoveRules_Text, viewModel.RemoveRulesCommand);
			this.AddCommandButton("_condition", Resources.EventsActionRulesConfiguratorView_Condition_Text, viewModel.Rules.SetConditionCommand);
			this.AddCommandButton("_schedule", Resources.EventsActionRulesConfiguratorView_Schedule_Text, viewModel.Rules.SetScheduleCommand);
			this.AddCommandButton("_pauseTimer", Resources.EventsActionRulesConfiguratorView_PauseTimer_Text, viewModel.Rules.SetDelayTimerCommand);
			this.AddCommandButton("_reset", Resources.EventsActionRulesConfiguratorView_Reset_Text, viewModel.Rules.ResetCommand);
			this.AddCommandButton("_parameter", Resources.EventsActionRulesConfiguratorView_Parameter_Text, viewModel.Rules.Param1Command);

			// The lists' picks are the models' selections.
			_events.SelectedIndexChanged += (s, e) => viewModel.Events.SetSelectedItems(_events.SelectedItems.Cast<EventGridItem>().ToList());
			_rules.SelectedIndexChanged += (s, e) => viewModel.Rules.SetSelectedItems(_rules.SelectedItems.Cast<RuleGridItem>().ToList());
		}

		public EventsActionRulesConfiguratorViewModel ViewModel { get; }

		/// <summary>
		/// The setter ignores assignments, so the model given to the constructor is the only one.
		/// </summary>
		object IView.ViewModel { get => this.ViewModel; set { } }

		IDialogViewModel IDialogView.DialogViewModel => this.ViewModel;

		/// <summary>
		/// No accept or cancel button is reported, so Enter and Escape are not mapped to any
		/// button.
		/// </summary>
		IButtonControl IDialogView.AcceptButton => null;

		IButtonControl IDialogView.CancelButton => null;

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Data sources and the OK and Cancel bindings are attached only once the control
			// loads.
			_events.DataSource = this.ViewModel.Events.Items;
			_rules.DataSource = this.ViewModel.Rules.Items;
			this.ControlBindings.AddCommandBinding(_okButton, this.ViewModel.OkCommand);
			this.ControlBindings.AddCommandBinding(_cancelButton, this.ViewModel.CancelCommand);
		}

		private void AddCommandButton(string name, string text, ICommand command)
		{
			var button = new GarvanexSimpleButton { Name = name, Text = text, AutoSize = true };
			this.LeftCommandPanel.Controls.Add(button);
			this.ControlBindings.AddCommandBinding(button, command);
		}
	}
}
