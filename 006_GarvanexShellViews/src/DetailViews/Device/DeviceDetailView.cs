/*
 * Provides the WinForms detail page for editing a device. The host assigns a DeviceDetailViewModel
 * through ViewModel, and OnLoad then wires each field to it through ControlBindings. Title and
 * hardware id bind both ways. Model, server and external source code only display view-model
 * values, and their buttons run the view model's select or generate commands. ViewModel must be
 * set before the control loads, because BindViewModel dereferences it.
 */
#region

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Locale = Garvanex.Shell.Properties.Resources;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class DeviceDetailView : DetailPageView
    {
        private DeviceDetailViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _modelEdit;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;
        private Garvanex.Controls.UserControls.GarvanexTextBox _hardwareId;
        private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _externalSourceCode;

        public DeviceDetailView()
        {
            InitializeComponent();
        }

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other type, so only a
            // DeviceDetailViewModel or null can be stored.
            set { _viewModel = (DeviceDetailViewModel)value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        #region

        private void BindViewModel()
        {
            var vm = _viewModel;

            ControlBindings.AddBinding(_titleDetailedTextbox, e => e.Enabled, vm, v => v.IsTitleEditable);
            ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, e => e.Text, vm, v => v.Title);

            ControlBindings.AddOneWayBinding(_modelEdit.GarvanexIconTextEditButton.IconTextEdit, e => e.Text, vm, v => v.DeviceModelName);
            ControlBindings.AddOneWayBinding(_modelEdit.GarvanexIconTextEditButton.IconTextEdit, e => e.Image, vm, v => v.DeviceModelImage);
            ControlBindings.AddCommandBinding(_modelEdit.GarvanexIconTextEditButton.SimpleButton, vm.SelectDeviceModelCommand);

            // A ParentId of 0 shows the no-server text, and any other id is shown as that
            // resource's display name.
            ControlBindings.AddOneWayBinding(
                _server.GarvanexIconTextEditButton.IconTextEdit,
                e => e.EditValue,
                vm,
                v => v.ParentId,
                x => x == 0 ? Locale.Default_None_Server : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // This uses the same id for the icon: 0 clears it, and otherwise a 16-pixel image is
            // picked by the resource's type, which is looked up in the session's data cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                _server.GarvanexIconTextEditButton.IconTextEdit,
                e => e.Image,
                vm,
                v => v.ParentId,
                x => x != 0 ? ImageHelper.GetImage16(x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache)) : null);

            // The wrapper turns the server command into a property, so binding it to
            // _server.Enabled greys out the box whenever that command is unavailable.
            var serverCommandWrapper = new Infrastructure.Bindings.Commands.CommandToPropertyWrapper(vm.SelectServerCommand);
            ControlBindings.Register(serverCommandWrapper);

            ControlBindings.AddNotifyPropertyChangedBinding(
                _server,
                e => e.Enabled,
                serverCommandWrapper,
                v => v.Value);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, vm.SelectServerCommand);

            ControlBindings.AddBinding(_hardwareId.TextEdit, e => e.Text, vm, v => v.HardwareId);

            ControlBindings.AddOneWayBinding(_externalSourceCode.GarvanexIconTextEditButton.IconTextEdit, e => e.Text, vm, v => v.ExternalSourceCode);
            ControlBindings.AddCommandBinding(_externalSourceCode.GarvanexIconTextEditButton.SimpleButton, vm.GenerateExternalSourceCodeCommand);

            // This runs again whenever DeviceModel changes, and shows the external source code row
            // only for a model whose IsExternalSource is true; a null model hides it.
            ControlBindings.AddActionBinding(this, vm, x => x.DeviceModel, (view, model) => _externalSourceCode.Visible = vm.DeviceModel?.IsExternalSource() ?? false);

            // This visibility is set once at load and is not bound, so the server row stays hidden
            // unless the Servers feature is present.
            _server.Visible = Globals.Features.Contains(Feature.Servers);
            var validationManager = new DxPropertyErrorManager(this) { DataSource = vm };
            ControlBindings.Register(validationManager);

            // The view model's property names are keyed to the captions the user sees on the
            // matching controls.
            vm.FieldNames["Title"] = _titleDetailedTextbox.Caption;
            vm.FieldNames["DeviceModelName"] = _modelEdit.Caption;
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // The guard skips disposal when components was never created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places title, model, server, hardware id and external source code in rows 0 to 4, with
        /// layout suspended until every control is configured. Each edit width is capped at 380
        /// pixels, and a height of 0 leaves height unconstrained.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceDetailView));
            garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _externalSourceCode = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _modelEdit = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _hardwareId = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            garvanexTableLayoutPanel1.SuspendLayout();
            SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.Add(garvanexTableLayoutPanel1);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            garvanexTableLayoutPanel1.Controls.Add(_externalSourceCode, 0, 4);
            garvanexTableLayoutPanel1.Controls.Add(_modelEdit, 0, 1);
            garvanexTableLayoutPanel1.Controls.Add(_server, 0, 2);
            garvanexTableLayoutPanel1.Controls.Add(_hardwareId, 0, 3);
            garvanexTableLayoutPanel1.Controls.Add(_titleDetailedTextbox, 0, 0);
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _externalSourceCode
            // 
            resources.ApplyResources(_externalSourceCode, "_externalSourceCode");
            _externalSourceCode.EditMaximumSize = new Size(380, 0);
            _externalSourceCode.IconTextEditButtonMaximumSize = new Size(0, 0);
            _externalSourceCode.IsButtonVisible = true;
            _externalSourceCode.Name = "_externalSourceCode";
            // 
            // _modelEdit
            // 
            resources.ApplyResources(_modelEdit, "_modelEdit");
            _modelEdit.EditMaximumSize = new Size(380, 0);
            _modelEdit.IconTextEditButtonMaximumSize = new Size(0, 0);
            _modelEdit.IsButtonVisible = true;
            _modelEdit.Name = "_modelEdit";
            // 
            // _server
            // 
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new Size(0, 0);
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            // 
            // _hardwareId
            // 
            resources.ApplyResources(_hardwareId, "_hardwareId");
            _hardwareId.EditMaximumSize = new Size(380, 0);
            _hardwareId.Name = "_hardwareId";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(_titleDetailedTextbox, "_titleDetailedTextbox");
            _titleDetailedTextbox.EditMaximumSize = new Size(380, 0);
            _titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // DeviceDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "DeviceDetailView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            ResumeLayout(false);
        }
    }
}
