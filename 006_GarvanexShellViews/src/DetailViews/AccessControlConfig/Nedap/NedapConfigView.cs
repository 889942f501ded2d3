/*
 * Connects the Nedap settings editors to a NedapConfigViewModel. The constructor names the view
 * model type and subscribes two handlers. When the base view raises ViewModelBinding, the binding
 * handler wires every editor to a view model property, maps property names to on-screen captions,
 * and registers an error manager for the view model. ViewModelUnbinding clears that same
 * ControlBindings collection.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.ViewModels.DetailViewModels.AccessControlConfig.Nedap;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Nedap
{
    public partial class NedapConfigView : GarvanexXtraView
    {
        public NedapConfigView()
        {
            InitializeComponent();
            // The binding handler casts ViewModel to this type, so it must match the view model
            // the base view supplies.
            ViewModelType = typeof(NedapConfigViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so a ViewModel of any other type throws InvalidCastException here.
            var vm = (NedapConfigViewModel)ViewModel;
            // OnPropertyChanged pushes each edit into the view model as the value changes, not
            // only when the editor loses focus.
            ControlBindings.AddBinding(_host.TextEdit, control => control.EditValue,
                vm, x => x.Host, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_port.TextEdit, control => control.EditValue,
                vm, x => x.Port, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_username.TextEdit, control => control.EditValue,
                vm, x => x.Username, DataSourceUpdateMode.OnPropertyChanged);
            // The password box's check and text editors bind into the PasswordBlock sub-model, not
            // to view model properties; SaveConfig copies Password1 only while the check value is
            // true.
            ControlBindings.AddBinding(_password.CheckEdit, control => control.EditValue,
                vm.PasswordBlock, pb => pb.IsPasswordSet.Value, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_password.TextEdit, control => control.EditValue,
                vm.PasswordBlock, pb => pb.Password1.Value, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_soapPort.TextEdit, control => control.EditValue,
                vm, x => x.SoapPort, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_searchPageSize.TextEdit, control => control.EditValue,
                vm, x => x.SearchPageSize, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_commandTimeOut.TextEdit, control => control.EditValue,
                vm, x => x.CommandTimeout, DataSourceUpdateMode.OnPropertyChanged);

            // Keyed by property name, so the captions follow the editors' localized text; the
            // password has no entry here.
            vm.FieldNames[nameof(vm.Host)] = _host.Caption;
            vm.FieldNames[nameof(vm.Port)] = _port.Caption;
            vm.FieldNames[nameof(vm.Username)] = _username.Caption;
            vm.FieldNames[nameof(vm.SoapPort)] = _soapPort.Caption;
            vm.FieldNames[nameof(vm.SearchPageSize)] = _searchPageSize.Caption;
            vm.FieldNames[nameof(vm.CommandTimeout)] = _commandTimeOut.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes what the binding handler added to ControlBindings, so a later bind starts
            // from an empty set.
            ControlBindings.Clear();
        }
    }
}
