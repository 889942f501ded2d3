/*
 * Connects the definitions page to its view model. On binding, it casts the view model to
 * DefinitionsPageViewModel, ties refresh to the reload command, and binds the tree, editor holder,
 * warning banner and saved-state indicator to view-model properties. Unbinding clears those
 * control bindings.
 */
using System;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions
{
    public partial class DefinitionsPageView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        public DefinitionsPageView()
        {
            this.InitializeComponent();
            // The splitter is shown only while the editor panel is.
            _editorHolder.VisibleChanged += _editorHolder_VisibleChanged;
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void _editorHolder_VisibleChanged(object sender, EventArgs e)
        {
            _splitter.Visible = _editorHolder.Visible;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if another view model type is bound.
            var vm = (DefinitionsPageViewModel)ViewModel;
            ControlBindings.AddCommandBinding(_refresh, vm, x => x.ReloadConfigurationCommand, BindingOptions.OneTime);
            _itemsTreeView.ViewModel = vm.ItemsTable;
            ControlBindings.AddOneWayBinding(_editorHolder, x => x.ViewModel, vm, x => x.EditorViewModel);
            // The banner shows only when Warning is non-empty; null or an empty string hides it.
            ControlBindings.AddOneWayBinding(_warning, x => x.Visible, vm, x => x.Warning, x => !string.IsNullOrEmpty(x));
            ControlBindings.AddOneWayBinding(_warningLabel, x => x.Text, vm, x => x.Warning);
            ControlBindings.AddOneWayBinding(_itemsTreeView.ItemsErrorHolder, x => x.EditValue, vm, x => x.IsActualConfigurationSaved);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the bindings that were added in OnViewModelBinding.
            ControlBindings.Clear();
        }
    }
}
