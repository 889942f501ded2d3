/*
 * Shows a channel's digital outputs as a table with an editor and a warning strip. Once the base
 * page attaches an OutputsConfigurationViewModel, the binding handler passes the table and the
 * editor their sub view models. It makes the editor's Enabled, the warning's visibility and the
 * table's enabled-column binder follow IsDataReceived. When the page unbinds, both sub view models
 * are set back to null.
 */
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views;
using System;
using System.ComponentModel.DataAnnotations;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class OutputsConfigurationView : DetailPageView
    {
        public OutputsConfigurationView()
        {
            // _editorView and _splitter only exist after InitializeComponent, so the
            // VisibleChanged handler is attached after it.
            InitializeComponent();

            ViewModelType = typeof(OutputsConfigurationViewModel);
            ViewModelBinding += OutputsConfigurationView_ViewModelBinding;
            ViewModelUnbinding += OutputsConfigurationView_ViewModelUnbinding;
            _editorView.VisibleChanged += _editorView_VisibleChanged;
        }

        private void _editorView_VisibleChanged(object sender, EventArgs e)
        {
            // The splitter follows the editor's visibility, so it is hidden whenever the editor
            // is.
            _splitter.Visible = _editorView.Visible;
        }
        private void OutputsConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            OutputsConfigurationViewModel vm = (OutputsConfigurationViewModel)ViewModel;
            ControlBindings.AddOneWayBinding(Header, x => x.Text, vm, x => x.Title);
            _outputsTable.ViewModel = vm.GridViewModel;
            _editorView.ViewModel = vm.EditorViewModel;
            ControlBindings.AddBinding(_editorView, x => x.Enabled, vm, x => x.IsDataReceived);
            // The x => !x converter makes the warning visible exactly while IsDataReceived is
            // false.
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, vm, x => x.IsDataReceived, x => !x);
            ControlBindings.AddActionBinding(_outputsTable, vm, x => x.IsDataReceived, (view, model) => view.IsEnabledColumnBinder.IsEnabled = model.IsDataReceived);

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
        private void OutputsConfigurationView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _outputsTable.ViewModel = null;
            _editorView.ViewModel = null;
        }
    }
}
