/*
 * Two view models back the actions grid of the event-action rules wizard, built on
 * ItemSourceViewModel for the list, focus and search. Two registered commands open the create and
 * edit dialogs through Utils. When a dialog is applied, the parent view model is asked to Query
 * again. Creating an action also raises ActionCreated with the new action, read back from the
 * session cache by the Id the dialog returns.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;

	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Views.Common;
	using Garvanex.Shell.Views.DetailViews;

	/// <summary>
	/// ParentViewModel must be assigned before either command runs, because both call its Query
	/// method after an applied dialog.
	/// </summary>
	public class ActionsViewModel : ItemSourceViewModel<ActionGridItem>
	{
		public ActionsViewModel()
		{
			ICommand createActionCommand = new HardCommand(ExecuteCreateActionCommand, CanExecuteCreateActionCommand);

			this.RegisterCommand(createActionCommand);

			this.CreateActionCommand = createActionCommand;

			// Edit is only enabled while a row is focused and that row is not a system object, so
			// ExecuteEditActionCommand can read Current.Item without a null check.
			ICommand editActionCommand = new HardCommand(ExecuteEditActionCommand, CanExecuteEditActionCommand);

			this.RegisterCommand(editActionCommand);

			this.EditActionCommand = editActionCommand;
		}

		#region properties for connections

		public ICommand CreateActionCommand { get; private set; }
		public ICommand EditActionCommand { get; private set; }

		public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

		#endregion

		#region Public events

		public event EventHandler<CsObjectEventEventArgs<CentralServer.Action>> ActionCreated;

		#endregion

		#region Event Raising

		protected virtual void OnActionCreated(CsObjectEventEventArgs<CentralServer.Action> e)
		{
			this.ActionCreated?.Invoke(this, e);
		}

		#endregion

		#region Utility methods

		private bool CanExecuteCreateActionCommand()
		{
			return true;
		}

		private bool CanExecuteEditActionCommand()
		{
			return (this.Current != null) && this.Current.IsEditable;
		}

		private void ExecuteCreateActionCommand()
		{
			// With no focused row the id falls back to 0, and the cached resource for id 0 is
			// passed on as ApplyTo; otherwise the new action is targeted at the focused row's
			// resource.
			int resourceId = this.Current?.ResourceId ?? 0;
			CentralServer.Resource resource = Garvanex.Shell.Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Resource>(resourceId, CentralServer.DatabaseType.Configuration);

			CsObjectViewDialogResult result = Utils.CreateResource<CentralServer.Action>(new Garvanex.Data.ResourceContext()
			{
				ApplyTo = resource,
			});

			if (result.IsApplied)
			{
				// Query runs before the new action is read from the cache and before subscribers
				// to ActionCreated are notified.
				this.ParentViewModel.Query();

				int id = result.Id;

				CentralServer.Action value = Garvanex.Shell.Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Action>(id, CentralServer.DatabaseType.Configuration);

				this.OnActionCreated(new CsObjectEventEventArgs<CentralServer.Action>(value));
			}
		}

		private void ExecuteEditActionCommand()
		{
			CsObjectViewDialogResult result = Utils.EditCSObject(this.Current.Item, null, null);

			if (result.IsApplied)
			{
				this.ParentViewModel.Query();
			}
		}

		#endregion
	}
}
