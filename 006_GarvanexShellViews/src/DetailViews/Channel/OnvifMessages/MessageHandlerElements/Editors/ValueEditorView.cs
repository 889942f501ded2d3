/*
 * Edits one value entry (a name, an XPath, a text expression and regex and case-sensitivity flags)
 * bound two-way to a ValueEditorViewModel. BindViewModel ties each editor to its view-model
 * property and change marker, connects the select-node, apply and cancel buttons to the view
 * model's commands, and gives the view model the captions of the fields. While the view model
 * reports changes, a focus handler is enabled, and its filter event validates the editors and
 * warns about unsaved edits. UnbindViewModel clears every binding.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
	public partial class ValueEditorView : GarvanexXtraView
	{
		#region Fields

		private readonly ControlFocusHandler _controlFocusHandler;

		#endregion Fields

		#region Constructors

		public ValueEditorView()
		{
			this.InitializeComponent();

			// The handler is built after InitializeComponent, so its Owner is a finished view; its
			// filter event is answered by controlFocusHandler_Clicking.
			_controlFocusHandler = new ControlFocusHandler { Owner = this };
			_controlFocusHandler.ControlMessageFilter += controlFocusHandler_Clicking;
		}

		#endregion Constructors

		#region Properties

		public ValueEditorViewModel EditorViewModel
		{
			get { return (ValueEditorViewModel)ViewModel; }
		}

		#endregion Properties

		#region Methods

		protected override void BindViewModel()
		{
			ValueEditorViewModel vm = (ValueEditorViewModel)ViewModel;

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });

			// OnPropertyChanged pushes each edit into the view model as it happens, so IsChanged
			// and errors follow typing instead of waiting for focus loss.
			ControlBindings.AddBinding(
				_name.Edit, x => x.EditValue,
				vm, x => x.Name,
				null, null, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.BindIsChanged(_name.Edit, vm, x => x.Name);

			ControlBindings.AddBinding(
				_xPath, x => x.EditValue,
				vm, x => x.XPath,
				null, null, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.BindIsChanged(_xPath, vm, x => x.XPath);

			ControlBindings.AddBinding(
				_expression, x => x.EditValue,
				vm, x => x.Text,
				null, null, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.BindIsChanged(_expression, vm, x => x.Text);

			ControlBindings.AddBinding(
				_isRegExp.Edit, x => x.EditValue,
				vm, x => x.IsRegexp,
				null, null, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.BindIsChanged(_isRegExp.Edit, vm, x => x.IsRegexp);

			ControlBindings.AddBinding(
				_isCaseSensitive.Edit, x => x.EditValue,
				vm, x => x.IsCaseSensitive,
				null, null, DataSourceUpdateMode.OnPropertyChanged);

			ControlBindings.BindIsChanged(_isCaseSensitive.Edit, vm, x => x.IsCaseSensitive);

			// The Apply caption follows IsNew: one resource string for a new item, another for an
			// existing one.
			ControlBindings.AddActionBinding(
				_apply, EditorViewModel, x => x.IsNew,
				(c, f) => c.Text = f.IsNew
					? Resources.DirectoryEditorView_AddButtonText_IsNew
					: Resources.DirectoryEditorView_AddButtonText_IsNotNew);

			// The focus handler is enabled only while the view model reports unsaved changes.
			ControlBindings.AddActionBinding(
				this, vm, x => x.IsChanged,
				(view, model) =>
				{
					_controlFocusHandler.IsEnabled = vm.IsChanged;
				});

			ControlBindings.AddCommandBinding(_selectNode, EditorViewModel.SelectNodeCommand);
			ControlBindings.AddCommandBinding(_apply, EditorViewModel.ApplyCommand);
			ControlBindings.AddCommandBinding(_cancel, EditorViewModel.CancelCommand);

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
			
			// Maps property names to the captions the user sees, e.g. Name to the caption of
			// _name.
			vm.FieldNames[nameof(ValueEditorViewModel.Name)] = _name.Caption;
			vm.FieldNames[nameof(ValueEditorViewModel.Text)] = _expressionWrapper.Caption;
			vm.FieldNames[nameof(ValueEditorViewModel.XPath)] = _xPathWrapper.Caption;
		}

		protected override void UnbindViewModel()
		{
			ControlBindings.Clear();
		}

		private void controlFocusHandler_Clicking(object sender, ControlMessageEventArgs e)
		{
			// Nothing is bound, so there is nothing to validate.
			if (!IsBound)
				return;

			// Another subscriber already handled this message, so its outcome is left alone.
			if (e.Handled)
				return;

			// Failed validation cancels the event; after a successful validation, the
			// unsaved-change check below decides.
			e.Cancel = !this.Validate();

			// Only a ChangeableViewModel is checked; valid but still changed input gets a warning,
			// and the event is both cancelled and marked handled.
			if (!e.Cancel && ViewModel is ChangeableViewModel vm && vm.IsChanged)
			{
				DialogUtils.ShowWarning(
					"Item is not saved.",
					"You need to complete the editing of the selected item to proceed. ",
					Resources.Dialog_Caption_Warning);

				e.Cancel = true;
				e.Handled = true;
			}
		}

		#endregion Methods
	}
}
