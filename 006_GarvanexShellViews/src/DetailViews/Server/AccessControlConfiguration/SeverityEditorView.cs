/*
 * Shows one severity's name read-only and lets the user pick its color, with apply and cancel
 * buttons. Attaching a view model wires the controls to SeverityEditorViewModel; detaching clears
 * every binding. Validating stops the user leaving the view while the color differs from the last
 * value read from the row.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Validation;
using DevExpress.XtraEditors.Controls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration;

/// <summary>
///   Editor for a severity - its color
/// </summary>
public partial class SeverityEditorView : GarvanexXtraView
{
	public SeverityEditorView()
	{
		InitializeComponent();

		Validating += SeverityEditorView_Validating;
		ViewModelBinding += SeverityEditorView_ViewModelBinding;
		ViewModelUnbinding += SeverityEditorView_ViewModelUnbinding;
	}

	private void SeverityEditorView_Validating(object sender, CancelEventArgs e)
	{
		// With no view model there is nothing to compare, so leaving is never blocked.
		if (!IsBound)
		{
			return;
		}

		var vm = (SeverityEditorViewModel)ViewModel;
		// Called before IsChanged is read, so the check reflects the color as it is now.
		vm.DetectChanges();

		if (vm.IsChanged)
		{
			DialogUtils.ShowWarning(Resources.BookmarkSeverityEditorView_NotSaved_Header, Resources.BookmarkSeverityEditorView_NotSaved_Text, Resources.Dialog_Caption_Warning);
			// Cancelling Validating keeps focus in the editor until the user applies or cancels.
			e.Cancel = true;
		}
	}

	private void SeverityEditorView_ViewModelBinding(object sender, EventArgs e)
	{
		ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

		var vm = (SeverityEditorViewModel)ViewModel;

		// One-way because the text box is read-only; the severity is shown through the enum
		// display-name formatter.
		ControlBindings.AddOneWayBinding(
			_title.TextEdit, tEdit => tEdit.EditValue,
			vm, x => x.Severity,
			o => o.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

		ControlBindings.AddBinding(
			_color, cp => cp.EditValue, vm, tm => tm.Color);

		ControlBindings.BindIsChanged(_color, vm, tm => tm.Color);

		// Apply's caption switches between the add text and the non-new text whenever IsNew
		// changes.
		ControlBindings.AddActionBinding<GarvanexSimpleButton, SeverityEditorViewModel, bool>(
			_apply, vm,
			tvm => tvm.IsNew,
			(m, v) => m.Text = v.IsNew
				? Resources.EditorView_AddButtonText_IsNew
				: Resources.EditorView_AddButtonText_IsNotNew);

		ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
		ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand, BindingOptions.None, null);
		ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand, BindingOptions.None, null);
		// Hides the whole editor while no row is loaded; the page view copies this visibility to
		// its splitter.
		ControlBindings.AddOneWayBinding(this, x => x.Visible, vm, x => x.HasItem, null);
	}

	private void SeverityEditorView_ViewModelUnbinding(object sender, EventArgs e)
	{
		ControlBindings.Clear();
	}
}
