/*
 * A user control for editing one indicator state's title and color, wired to an
 * IndicatorStateEditorViewModel whenever a view model is bound. On binding it registers error
 * display, two-way bindings for the text and color editors, one-way change markers, the apply
 * button's caption, the two command buttons, and visibility tied to whether a row item is loaded.
 * On unbinding every registration is cleared. While edits are unsaved, Validating shows a warning
 * and keeps focus in the view.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public partial class IndicatorStateEditorView : Garvanex.Controls.Controls.GarvanexXtraView
    {

        public IndicatorStateEditorView()
        {
            InitializeComponent();

            Validating += IndicatorStateEditorView_Validating;
            ViewModelBinding += IndicatorStateEditorView_ViewModelBinding;
            ViewModelUnbinding += IndicatorStateEditorView_ViewModelUnbinding;
        }

        private void IndicatorStateEditorView_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // With no view model bound there is nothing to compare, so focus may leave freely.
            if (!IsBound)
            {
                return;
            }
            var vm = (IndicatorStateEditorViewModel) ViewModel;
            // DetectChanges runs before IsChanged is read so the flag reflects the editors'
            // current values.
            vm.DetectChanges();
            if (!vm.IsChanged)
            {
                return;
            }
            DialogUtils.ShowWarning(Resources.IndicatorStateEditorView_NotSaved_Header, Resources.IndicatorStateEditorView_NotSaved_Text, Resources.Dialog_Caption_Warning);
            // Cancelling the validation keeps focus in this view until the user applies the edits.
            e.Cancel = true;
        }

        private void IndicatorStateEditorView_ViewModelBinding(object sender, System.EventArgs e)
        {
            //dx validator
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
            // The cast expects an IndicatorStateEditorViewModel; any other view model type throws
            // InvalidCastException here.
            var vm = (IndicatorStateEditorViewModel) ViewModel;

            //bind controls
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm,
                x => x.Title.Value);
            ControlBindings.AddBinding(_color, x => x.EditValue, vm, x => x.Color.Value);            
            
            //bind UI's IsChanged
            ControlBindings.AddOneWayBinding(_title.TextEdit, x => x.IsChanged, vm.Title, x => x.IsChanged);
            // These one-way bindings push each property's IsChanged into its editor, so edited
            // fields are marked individually.
            ControlBindings.AddOneWayBinding(_color, x => x.IsChanged, vm, x => x.Color.IsChanged);

            //bind command buttons to vm
            ControlBindings.AddActionBinding(_apply, vm, x => x.IsNew,
                (c, m) => c.Text = m.IsNew ? Resources.EditorView_AddButtonText_IsNew : Resources.EditorView_AddButtonText_IsNotNew);
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand);
            // The whole view is hidden while HasItem is false, that is, while no table item is
            // loaded.
            ControlBindings.AddOneWayBinding(this, x => x.Visible, vm, x => x.HasItem);
        }

        private void IndicatorStateEditorView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // This removes every binding and informer registered in the binding handler, so a
            // later bind starts from an empty set.
            ControlBindings.Clear();
        }
    }
}
