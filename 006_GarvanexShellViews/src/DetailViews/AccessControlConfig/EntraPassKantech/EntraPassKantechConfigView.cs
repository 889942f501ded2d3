/*
 * Connects the EntraPass Kantech settings form to its view model. The constructor builds the
 * designer layout, declares EntraPassKantechConfigViewModel as the view model type and subscribes
 * to the binding and unbinding events. On binding, each editor is tied to one view-model property,
 * captions are stored for the validated fields, and a DxPropertyErrorManager is registered;
 * unbinding clears ControlBindings.
 */
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.EntraPassKantech
{
  public partial class EntraPassKantechConfigView
  {
    public EntraPassKantechConfigView()
    {
      InitializeComponent();
      ViewModelType = typeof(EntraPassKantechConfigViewModel);
      ViewModelBinding += View_ViewModelBinding;
      ViewModelUnbinding += View_ViewModelUnbinding;
    }

    private void View_ViewModelBinding(object sender, EventArgs e)
    {
      var vm = (EntraPassKantechConfigViewModel)ViewModel;
      // Each editor's EditValue is tied to one view-model property, and OnPropertyChanged updates
      // the view model as soon as the control value changes.
      ControlBindings.AddBinding(_host.Edit, x => x.EditValue, vm, x => x.Host, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_port.Edit, x => x.EditValue, vm, x => x.Port, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_username.Edit, x => x.EditValue, vm, x => x.Username, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      // The password control has two editors: its check box drives PasswordBlock.IsPasswordSet and
      // its text box drives PasswordBlock.Password1, which SaveConfig reads together.
      ControlBindings.AddBinding(_password.CheckEdit, x => x.EditValue, vm.PasswordBlock, x => x.IsPasswordSet.Value, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, vm.PasswordBlock, x => x.Password1.Value, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_apiKey.Edit, x => x.EditValue, vm, x => x.ConnectedProgramKey, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_tempUnlockTime.Edit, x => x.EditValue, vm, x => x.TempUnlockTime, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      ControlBindings.AddBinding(_https.Edit, x => x.EditValue, vm, x => x.Secure, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
      // Keys match the view-model property names and map them to on-screen captions; password and
      // HTTPS get no entry.
      vm.FieldNames["Host"] = _host.Caption;
      vm.FieldNames["Port"] = _port.Caption;
      vm.FieldNames["Username"] = _username.Caption;
      vm.FieldNames["TempUnlockTime"] = _tempUnlockTime.Caption;
      vm.FieldNames["ConnectedProgramKey"] = _apiKey.Caption;
      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
    }

    private void View_ViewModelUnbinding(object sender, EventArgs e)
    {
      ControlBindings.Clear();
    }
  }
}
