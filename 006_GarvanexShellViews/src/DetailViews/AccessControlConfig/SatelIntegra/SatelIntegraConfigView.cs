/*
 * Edits the connection settings of a Satel Integra access-control entry by binding the editors
 * laid out in the designer to a SatelIntegraConfigViewModel. The constructor names the view model
 * type and hooks the bind and unbind events. When a view model is attached, each editor's
 * EditValue is bound to a view model property, the captions are handed to the view model as field
 * names, and an error manager is registered on the view model. When it is detached, the bindings
 * are cleared.
 */
using System;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.SatelIntegra
{
    public partial class SatelIntegraConfigView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        public SatelIntegraConfigView()
        {
            InitializeComponent();

            ViewModelType = typeof(SatelIntegraConfigViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        #region Event Handlers

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast relies on the base creating the type set in ViewModelType in the
            // constructor.
            var viewModel = (SatelIntegraConfigViewModel)ViewModel;
            ControlBindings.AddBinding(_host.Edit,
                x => x.EditValue,
                viewModel,
                x => x.Host);
            ControlBindings.AddBinding(_port.Edit,
               x => x.EditValue,
               viewModel,
               x => x.Port);
            ControlBindings.AddBinding(_username.Edit,
               x => x.EditValue,
               viewModel,
               x => x.Username);
            // The check box and first text box of the password control bind to PasswordBlock, not
            // to the view model itself. The designer turns off password re-entry, so the second
            // text box is left unbound.
            ControlBindings.AddBinding(_password.CheckEdit,
               x => x.EditValue,
               viewModel.PasswordBlock,
               x => x.IsPasswordSet.Value);
            ControlBindings.AddBinding(_password.TextEdit,
               x => x.EditValue,
               viewModel.PasswordBlock,
               x => x.Password1.Value);
            ControlBindings.AddBinding(_connectionTimeout.Edit,
               x => x.EditValue,
               viewModel,
               x => x.ConnectionTimeout);
            ControlBindings.AddBinding(_pollingInterval.Edit,
               x => x.EditValue,
               viewModel,
               x => x.PollInterval);
            ControlBindings.AddBinding(_controlPanelAddress.Edit,
               x => x.EditValue,
               viewModel,
               x => x.ControlPanelAddress);

            // Keys match the view model's property names, so a message for a property can use the
            // caption shown on screen; the password has no entry.
            viewModel.FieldNames["Host"] = _host.Caption;
            viewModel.FieldNames["Port"] = _port.Caption;
            viewModel.FieldNames["Username"] = _username.Caption;
            viewModel.FieldNames["ConnectionTimeout"] = _connectionTimeout.Caption;
            viewModel.FieldNames["PollInterval"] = _pollingInterval.Caption;
            viewModel.FieldNames["ControlPanelAddress"] = _controlPanelAddress.Caption;

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = viewModel });

        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Empties ControlBindings, which the binding handler fills, so a later bind does not
            // add to leftover bindings.
            ControlBindings.Clear();
        }
        #endregion
    }
}
