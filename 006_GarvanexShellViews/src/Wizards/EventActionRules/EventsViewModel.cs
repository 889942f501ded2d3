/*
 * Events grid counterpart of ActionsViewModel. The create and edit commands open resource dialogs
 * for CentralServer.Event. After an applied dialog the parent query is refreshed, and for a new
 * event EventCreated is raised with the instance read from the configuration cache.
 */
namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	using System;

	using CentralServer;

	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Views.Common;
	using Garvanex.Shell.Views.DetailViews;
	using Garvanex.Shell.Views.TableViews;

	public class EventsViewModel : ItemSourceViewModel<EventGridItem>
	{
		public EventsViewModel()
		{
			ICommand createEventCommand = new HardCommand(ExecuteCreateEventCommand, CanExecuteCreateEventCommand);

			this.RegisterCommand(createEventCommand);

			this.CreateEventCommand = createEventCommand;

			ICommand editEventCommand = new HardCommand(ExecuteEditEventCommand, CanExecuteEditEventCommand);

			this.RegisterCommand(editEventCommand);

			this.EditEventCommand = editEventCommand;
		}

		#region properties for connections

		public ICommand CreateEventCommand { get; }

		public ICommand EditEventCommand { get; }

		/// <summary>
		/// Both Execute methods call Query on this without a null check, so it must be set before
		/// the commands are used.
		/// </summary>
		public EventsActionRulesConfiguratorViewModel ParentViewModel { get; set; }

		#endregion

		#region Public events

		public event EventHandler<CsObjectEventEventArgs<CentralServer.Event>> EventCreated;

		#endregion

		#region Event Raising

		protected virtual void OnEventCreated(CsObjectEventEventArgs<CentralServer.Event> e)
		{
			this.EventCreated?.Invoke(this, e);
		}

		#endregion

		private bool CanExecuteCreateEventCommand()
		{
			return true;
		}

		private bool CanExecuteEditEventCommand()
		{
			// A null Current or a system object disables edit, which protects the unchecked
			// Current.Item access in ExecuteEditEventCommand.
			return (this.Current != null) && this.Current.IsEditable;
		}

		private void ExecuteCreateEventCommand()
		{
			// Falls back to resource id 0 when no row is focused; the cached resource is used as
			// the ApplyTo target of the new event.
			int resourceId = this.Current?.ResourceId ?? 0;
			CentralServer.Resource resource = Garvanex.Shell.Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Resource>(resourceId, CentralServer.DatabaseType.Configuration);

			CsObjectViewDialogResult result = Utils.CreateResource<CentralServer.Event>(new Garvanex.Data.ResourceContext()
			{
				ApplyTo = resource,
			});

			if (result.IsApplied)
			{
				this.ParentViewModel.Query();

				int id = result.Id;

				// The new event is read from the cache by the Id from the dialog result, after the
				// parent query has run.
				CentralServer.Event value = Garvanex.Shell.Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Event>(id, CentralServer.DatabaseType.Configuration);

				this.OnEventCreated(new CsObjectEventEventArgs<CentralServer.Event>(value));
			}
		}

		private void ExecuteEditEventCommand()
		{
			CsObjectViewDialogResult result = Utils.EditCSObject(this.Current.Item, null, null);

			if (result.IsApplied)
			{
				this.ParentViewModel.Query();
			}
		}
	}
}
