/*
 * Connects the Modbus client detail page's editors to its view model once the control loads.
 * Title, enabled flag, host, port and device id get value bindings, while the server field is
 * bound by resource id and its button runs the view model's server selection command. Each field's
 * caption is then recorded under its property name, and an error manager is registered against the
 * view model.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.ModbusClient
{
    public partial class ModbusClientDetailView : DetailPageView
    {
        public ModbusClientDetailView()
        {
            InitializeComponent();            
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Binding waits for OnLoad, so ViewModel must be set before the control loads; the
            // direct cast throws if it holds another type.
            BindViewModel();
        }

        private void BindViewModel()
        {
            var cViewModel = (ModbusClientDetailViewModel) ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, cViewModel, x => x.Title);
            ControlBindings.AddBinding(_enabled.Edit, x => x.EditValue, cViewModel, x => x.IsEnabled);
            ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, cViewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, cViewModel, x => x.SelectServerCommand);
            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, cViewModel, x => x.Host);
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, cViewModel, x => x.Port);
            ControlBindings.AddBinding(_deviceId.TextEdit, x => x.EditValue, cViewModel, x => x.DeviceId);

            // Keys match the bound property names and take the editors' on-screen captions;
            // IsEnabled gets no entry.
            cViewModel.FieldNames["Title"] = _title.Caption;
            cViewModel.FieldNames["ServerId"] = _server.Caption;
            cViewModel.FieldNames["Host"] = _host.Caption;
            cViewModel.FieldNames["Port"] = _port.Caption;
            cViewModel.FieldNames["DeviceId"] = _deviceId.Caption;

            // The error manager uses the same view model as its data source and is registered
            // after every binding is in place.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
