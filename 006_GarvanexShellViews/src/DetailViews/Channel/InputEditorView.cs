/*
 * Edits an input's title and enabled flag through an InputEditorViewModel. Bindings, error display
 * and command wiring are built each time a view model is bound and all dropped on unbind, and
 * validation keeps the user in the view while the bound view model reports unsaved changes.
 */
using Garvanex.Infrastructure.Bindings;
using System;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
	public partial class InputEditorView : Controls.Controls.GarvanexXtraView
	{
		public InputEditorView()
		{
			this.InitializeComponent();

			Validating += _InputEditorView_Validating;

			this.ViewModelBinding += _InputEditorView_ViewModelBinding;
			this.ViewModelUnbinding += _InputEditorView_ViewModelUnbinding;
		}

		public InputEditorViewModel EditorViewModel
		{
			get { return (InputEditorViewModel)this.ViewModel; }
		}

		private void _InputEditorView_Validating(object sender, CancelEventArgs e)
		{
			// EditorViewModel casts ViewModel, so nothing is checked before a view model is bound.
			if (!this.IsBound)
				return;

			// Refreshes IsChanged so the check below sees the editors' current values.
			this.EditorViewModel.DetectChanges();

			if (!this.EditorViewModel.IsChanged)
				return;

			DialogUtils.ShowWarning("Input is not saved.",
				"You need to complete the editing of the selected input to proceed. ", "Warning");

			// Cancelling the Validating event keeps focus in this view until Apply or Cancel is
			// used.
			e.Cancel = true;
		}

		private void _InputEditorView_ViewModelBinding(object sender, EventArgs e)
		{
			var vm = (InputEditorViewModel)this.ViewModel;

			this.ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
			this.ControlBindings.AddBinding(_isEnabled.CheckEdit, x => x.EditValue, vm, x => x.IsEnabled);

			// The editor's IsChanged state follows the view model's per-property change flag for
			// Title.
			this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(_title.TextEdit, x => x.IsChanged, vm, x => x.Title,
				(x) => vm.IsPropertyChanged("Title"));

			this.ControlBindings.AddOneWayNotifyPropertyChangedBinding(_isEnabled.CheckEdit, x => x.IsChanged, vm, x => x.IsEnabled,
				(x) => vm.IsPropertyChanged("IsEnabled"));

			this.ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this)
			{
				DataSource = this.EditorViewModel
			});

			this.ControlBindings.Register(new Controls.Helpers.ValidationErrorUiInformer(this)
			{
				DataSource = this.ViewModel
			});

			this.ControlBindings.AddCommandBinding(_apply, this.EditorViewModel.ApplyCommand);
			this.ControlBindings.AddCommandBinding(_cancel, this.EditorViewModel.CanceCommand);

			// The whole view is hidden while the view model has no item.
			this.ControlBindings.AddOneWayBinding(this, x => x.Visible, this.EditorViewModel, x => x.HasItem);

			vm.FieldNames["Title"] = _title.Caption;
		}

		private void _InputEditorView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Removes every binding and registered helper added at bind time, so rebinding starts
			// clean.
			this.ControlBindings.Clear();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
