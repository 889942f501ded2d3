/*
 * Connects the designer-built editors to an ExternalEventDetailViewModel each time a view model is
 * bound, and drops those bindings when it is unbound. The event type editor and its button bind to
 * the parent view model. Title, source and event id bind to the view model itself. The source
 * editor is one-way: both its text and its icon are derived from SourceId, and 0 gives placeholder
 * text and no image. An error manager is registered last, with the bound view model as its data
 * source.
 */
namespace Garvanex.Shell.Views.DetailViews.Event
{
	using System;
	using System.Windows.Forms;
	using Garvanex.Controls.Helpers;
	using Garvanex.Infrastructure.Bindings;
	using Garvanex.Infrastructure.Bindings.Commands;
	using Garvanex.Shell.Helpers;
	using Garvanex.Shell.Properties;
	using Garvanex.Infrastructure.Utililities;
	using Resources = Garvanex.Shell.Properties.Resources;

	public partial class ExternalEventDetailView : Controls.Controls.GarvanexXtraView
	{
		public ExternalEventDetailView()
		{
			this.InitializeComponent();

			this._eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
			// Bindings are built on every bind and discarded on every unbind, so the same view can
			// be rebound to another view model.
			this.ViewModelBinding += this.ExternalEventDetailView_ViewModelBinding;
			this.ViewModelUnbinding += this.ExternalEventDetailView_ViewModelUnbinding;
		}

		private void ExternalEventDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			// The cast throws if a view model of any other type is bound.
			var viewModel = (ExternalEventDetailViewModel)this.ViewModel;

			// The event type belongs to the parent view model, and the enum is shown through its
			// display-name formatter. OnPropertyChanged pushes each edit back as it happens.
			this.ControlBindings.AddBinding<Controls.Controls.GarvanexIconTextEdit, object, EventViewModel, CentralServer.EventTypes>(
				this._eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel.ParentViewModel, x => x.EventType,
				format: x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter),
				dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

			this.ControlBindings.AddCommandBinding(
				this._eventType.GarvanexIconTextEditButton.SimpleButton,
				viewModel.ParentViewModel.SelectEventTypeCommand,
				BindingOptions.Enabled);

			this.ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object, ExternalEventDetailViewModel, string>(
				this._title.TextEdit, x => x.EditValue, viewModel, x => x.Title, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

			// A SourceId of 0 means no source, so it shows the empty-source text instead of a
			// formatted resource name. The designer makes this editor read-only, so it changes
			// only through ChangeSourceCommand.
			this.ControlBindings.AddOneWayBinding<Controls.Controls.GarvanexIconTextEdit, object, ExternalEventDetailViewModel, int>(
				this._source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId,
				format: x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			// The icon follows SourceId change notifications. 0 gives no image; any other id gets
			// a 16-pixel icon for its resource type from the session cache.
			this.ControlBindings.AddOneWayNotifyPropertyChangedBinding<Controls.Controls.GarvanexIconTextEdit, object, ExternalEventDetailViewModel, int>(
				this._source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.SourceId,
				format: x => x == 0 ? null : ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)));

			this.ControlBindings.AddCommandBinding(
				this._source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand, BindingOptions.Enabled);

			this.ControlBindings.AddBinding<Controls.Controls.GarvanexTextEdit, object, ExternalEventDetailViewModel, string>(
				this._eventId.TextEdit, x => x.EditValue, viewModel, x => x.EventId, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);

			// Maps the EventId property to the caption shown on screen, so field-based messages
			// can name the field as the user sees it.
			viewModel.FieldNames[nameof(viewModel.EventId)] = this._eventId.Caption;

			this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
		}

		private void ExternalEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Removes every binding added in the binding handler above.
			this.ControlBindings.Clear();
		}
	}
}
