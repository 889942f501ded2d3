/*
 * A WinForms detail page for editing a device's network settings: host, port, a secure flag,
 * username and password, plus buttons to open the device in a browser and to ping it. The designer
 * code lays the controls out in a table, then the view model is assigned through ViewModel, and
 * OnLoad binds each control to a view-model property or command. The view model must therefore be
 * set before the page loads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    public class NetworkPageDetailView : DetailPageView
    {
        /// <summary>
        /// Typed store behind ViewModel, read by BindViewModel during OnLoad.
        /// </summary>
        NetworkPageDetailViewModel _viewModel;

        public NetworkPageDetailView()
        {
            InitializeComponent();
        }

        #region Implementation Of IDetailPageView

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws if the value is any other type; null is accepted here but makes
            // BindViewModel fail when it reads IsNew.
            set { _viewModel = (NetworkPageDetailViewModel)value; }
        }

        #endregion

        #region Implementation

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding waits for OnLoad, after InitializeComponent has created every control the
            // bindings touch.
            BindViewModel();
        }

        void BindViewModel()
        {
            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, _viewModel, x => x.Host);
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, _viewModel, x => x.Port);
            ControlBindings.AddBinding(_username.TextEdit, x => x.EditValue, _viewModel, x => x.Username);
            // Hides or shows the whole username box, not just its editor.
            ControlBindings.AddBinding(_username, x => x.Visible, _viewModel, x => x.IsUsernameVisible);

            ControlBindings.AddBinding(_secure.CheckEdit, x => x.EditValue, _viewModel, x => x.IsSecure);

            ControlBindings.AddBinding(_password.CheckEdit, x => x.Checked, _viewModel, x => x.IsSetPassword);
            // A new item keeps the set-password checkbox read-only.
            ControlBindings.AddActionBinding(_password.CheckEdit, _viewModel, x => x.IsNew, (edit, viewModel) => edit.Properties.ReadOnly = viewModel.IsNew);
            // Text is chosen in order: IsSetPassword true gives the set text; otherwise IsNew true
            // gives the new-password text; otherwise the not-changed text.
            ControlBindings.AddActionBinding(_password, _viewModel, x => x.IsSetPassword,
                (box, model) => box.DescriptionLabel.Text = model.IsSetPassword
                    ? Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword
                    : model.IsNew
                        ? Properties.Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword
                        : Properties.Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged);
            // Assigned once rather than bound, so it reflects IsNew as it was at load.
            _password.Caption = _viewModel.IsNew
                ? Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_Set
                : Properties.Resources.NetworkPageDetailView_Passwordbox_Caption_New;

            ControlBindings.AddBinding(_password.TextEdit, x => x.EditValue, _viewModel, x => x.Password);
            ControlBindings.AddBinding(_password.TextEdit2, x => x.EditValue, _viewModel, x => x.Password2);

            ControlBindings.AddCommandBinding(_openDeviceInBrowser, _viewModel.OpenDeviceInBrowserCommand,
                BindingOptions.Enabled);
            ControlBindings.AddCommandBinding(_pingDevice, _viewModel.PingDeviceCommand, BindingOptions.Enabled);
            // Shows the loading image while IsPingingDevice is true and clears it afterwards.
            ControlBindings.AddActionBinding(_pingDevice, _viewModel, x => x.IsPingingDevice,
                (c, m) => c.Image = m.IsPingingDevice ? UiGlobals.LoadingImage16 : null);

            // Registered last, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = _viewModel});
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer container's components only when called with disposing true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkPageDetailView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._username = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._password = new Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2();
            this._buttonsFlowPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._openDeviceInBrowser = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._pingDevice = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._secure = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            this._buttonsFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._secure.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            //
            // Panel
            //
            this.Panel.Controls.Add(this._table);
            resources.ApplyResources(this.Panel, "Panel");
            //
            // ScrollableControl
            //
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            //
            // _table
            //
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._host, 0, 0);
            this._table.Controls.Add(this._port, 0, 1);
            this._table.Controls.Add(this._username, 0, 3);
            this._table.Controls.Add(this._password, 0, 4);
            this._table.Controls.Add(this._buttonsFlowPanel, 0, 5);
            this._table.Controls.Add(this._secure, 0, 2);
            this._table.Name = "_table";
            //
            // _host
            //
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            //
            // _port
            //
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            //
            // _username
            //
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._username.Name = "_username";
            //
            // _password
            //
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            this._password.Name = "_password";
            //
            // _buttonsFlowPanel
            //
            resources.ApplyResources(this._buttonsFlowPanel, "_buttonsFlowPanel");
            this._buttonsFlowPanel.Controls.Add(this._openDeviceInBrowser);
            this._buttonsFlowPanel.Controls.Add(this._pingDevice);
            this._buttonsFlowPanel.Name = "_buttonsFlowPanel";
            //
            // _openDeviceInBrowser
            //
            resources.ApplyResources(this._openDeviceInBrowser, "_openDeviceInBrowser");
            this._openDeviceInBrowser.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._openDeviceInBrowser.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Secondary;
            this._openDeviceInBrowser.Name = "_openDeviceInBrowser";
            //
            // _pingDevice
            //
            resources.ApplyResources(this._pingDevice, "_pingDevice");
            this._pingDevice.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._pingDevice.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Secondary;
            this._pingDevice.ImageSize = new System.Drawing.Size(16, 16);
            this._pingDevice.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._pingDevice.Name = "_pingDevice";
            //
            // _secure
            //
            this._secure.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("garvanexCheckBox1.Appearance.BackColor")));
            this._secure.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._secure, "_secure");
            this._secure.Checked = false;
            this._secure.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("garvanexCheckBox1.CheckEditProperties.AutoHeight")));
            this._secure.CheckEditProperties.AutoWidth = true;
            this._secure.CheckEditProperties.Caption = resources.GetString("garvanexCheckBox1.CheckEditProperties.Caption");
            this._secure.CheckEditProperties.FullFocusRect = true;
            this._secure.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._secure.IsDescriptionVisible = true;
            this._secure.Name = "_secure";
            //
            // NetworkPageDetailView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "NetworkPageDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            this._buttonsFlowPanel.ResumeLayout(false);
            this._buttonsFlowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._secure.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Container created in InitializeComponent and released in Dispose.
        /// </summary>
        private IContainer components;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _host;
        private Garvanex.Controls.UserControls.GarvanexTextBox _port;
        private Garvanex.Controls.UserControls.GarvanexTextBox _username;
        private Garvanex.Controls.UserControls.GarvanexCheckedPasswordBox2 _password;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _buttonsFlowPanel;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _openDeviceInBrowser;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _pingDevice;
        private GarvanexCheckBox _secure;

        #endregion
    }
}
