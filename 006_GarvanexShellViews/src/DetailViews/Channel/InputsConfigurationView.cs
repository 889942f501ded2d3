/*
 * Shows a channel's digital inputs as a table with an editor beside it and a warning strip above
 * them. When the base page attaches an InputsConfigurationViewModel, the binding handler gives the
 * table and the editor their own sub view models. It also ties the editor's Enabled, the warning's
 * visibility and the table's enabled-column binder to IsDataReceived. The unbinding handler clears
 * both sub view models again.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class InputsConfigurationView : DetailPageView
    {
        public InputsConfigurationView()
        {
            // InitializeComponent creates _editorView and _splitter, so it has to run before the
            // VisibleChanged subscription below.
            InitializeComponent();

            ViewModelType = typeof(InputsConfigurationViewModel);
            ViewModelBinding += InputsConfigurationView_ViewModelBinding;
            ViewModelUnbinding += InputsConfigurationView_ViewModelUnbinding;
            _editorView.VisibleChanged += _editorView_VisibleChanged;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            // The splitter is shown only while the editor is shown.
            _splitter.Visible = _editorView.Visible;
        }
        private void InputsConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            InputsConfigurationViewModel vm = (InputsConfigurationViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(Header, x => x.Text, vm, x => x.Title);
            _inputsTable.ViewModel = vm.GridViewModel;
            _editorView.ViewModel = vm.EditorViewModel;
            ControlBindings.AddBinding(_editorView, x => x.Enabled, vm, x => x.IsDataReceived);
            // The warning is the inverse of IsDataReceived: it is visible while no device data has
            // arrived.
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, vm, x => x.IsDataReceived, x => !x);
            ControlBindings.AddActionBinding(_inputsTable, vm, x => x.IsDataReceived, (view, model) => view.IsEnabledColumnBinder.IsEnabled = model.IsDataReceived);

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
        private void InputsConfigurationView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _inputsTable.ViewModel = null;
            _editorView.ViewModel = null;
        }
    }
}
