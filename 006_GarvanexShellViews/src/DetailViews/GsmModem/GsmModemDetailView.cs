/*
 * Lays out and binds the detail page of a GSM modem. From top to bottom it shows the title, the
 * enabled flag, a read-only server with a select button, COM port settings, SMS mode and SMS
 * encoding. The constructor fills the two SMS lookups from their enum values. Binding to a
 * GsmModemDetailViewModel waits until OnLoad, where the COM port section receives the view model's
 * own ComPortConfigViewModel.
 */
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Views;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.GsmModem
{
    public class GsmModemDetailView: DetailPageView
    {
        /* Components */

        #region Construction and Destruction

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// All controls sit in column 0 of the inner table, in rows 0 to 5: title, enabled, server,
        /// COM port, SMS mode, SMS encoding. The server text is read-only, so only its button
        /// changes it.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(GsmModemDetailView));
            _innerTableLayoutPanel = new Controls.Layouts.GarvanexTableLayoutPanel();
            _smsEncoding = new Controls.UserControls.GarvanexLookupEditBox();
            _smsMode = new Controls.UserControls.GarvanexLookupEditBox();
            _comPortConfigView = new Views.DetailViews.DataSource.ComPortConfigView();
            _server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            _enabled = new Controls.UserControls.GarvanexCheckBox();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _innerTableLayoutPanel.SuspendLayout();
            ((ISupportInitialize)_server.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_title.TextEditProperties).BeginInit();
            ((ISupportInitialize)_enabled.CheckEditProperties).BeginInit();
            SuspendLayout();
            // 
            // Panel
            // 
            Panel.Controls.Add(_innerTableLayoutPanel);
            resources.ApplyResources(Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(_innerTableLayoutPanel, "_innerTableLayoutPanel");
            _innerTableLayoutPanel.Controls.Add(_enabled, 0, 1);
            _innerTableLayoutPanel.Controls.Add(_smsEncoding, 0, 5);
            _innerTableLayoutPanel.Controls.Add(_smsMode, 0, 4);
            _innerTableLayoutPanel.Controls.Add(_comPortConfigView, 0, 3);
            _innerTableLayoutPanel.Controls.Add(_server, 0, 2);
            _innerTableLayoutPanel.Controls.Add(_title, 0, 0);
            _innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _smsEncoding
            // 
            resources.ApplyResources(_smsEncoding, "_smsEncoding");
            _smsEncoding.EditMaximumSize = new Size(380, 0);
            _smsEncoding.Name = "_smsEncoding";
            // 
            // _smsMode
            // 
            resources.ApplyResources(_smsMode, "_smsMode");
            _smsMode.EditMaximumSize = new Size(380, 0);
            _smsMode.Name = "_smsMode";
            // 
            // _comPortConfigView
            // 
            resources.ApplyResources(_comPortConfigView, "_comPortConfigView");
            _comPortConfigView.Name = "_comPortConfigView";
            // 
            // _server
            // 
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new Size(0, 0);
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";
            // 
            // _enabled
            // 
            resources.ApplyResources(_enabled, "_enabled");
            _enabled.Checked = false;
            _enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            _enabled.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            _enabled.IsDescriptionVisible = true;
            _enabled.Name = "_enabled";
            // 
            // GsmModemDetailView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "GsmModemDetailView";
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _innerTableLayoutPanel.ResumeLayout(false);
            _innerTableLayoutPanel.PerformLayout();
            ((ISupportInitialize)_server.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_title.TextEditProperties).EndInit();
            ((ISupportInitialize)_enabled.CheckEditProperties).EndInit();
            ResumeLayout(false);
        }

        #endregion

        #region _innerTableLayoutPanel

        private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;

        #endregion
        #region _title

        private Garvanex.Controls.UserControls.GarvanexTextBox _title;

        #endregion
        #region _server

        private Garvanex.Controls.UserControls.GarvanexIconEditBox _server;

        #endregion
        #region _comPortConfigView

        private Views.DetailViews.DataSource.ComPortConfigView _comPortConfigView;

        #endregion
        #region _smsEncoding

        private Controls.UserControls.GarvanexLookupEditBox _smsEncoding;

        #endregion
        #region _smsMode

        private Controls.UserControls.GarvanexLookupEditBox _smsMode;

        #endregion
        #region _enabled

        private Controls.UserControls.GarvanexCheckBox _enabled;

        #endregion

        #region Public Methods

        /* Public Methods */

        public GsmModemDetailView()
        {
            InitializeComponent();
            _smsMode.LookUpEdit.Properties.DefaultUi();
            _smsMode.LookUpEdit.Properties.FormatForLookupEntry();
            _smsEncoding.LookUpEdit.Properties.DefaultUi();
            _smsEncoding.LookUpEdit.Properties.FormatForLookupEntry();

            // Each lookup lists every value of its enum, with names from the enum display-name
            // formatter. The EditValue bindings in BindViewModel carry the selected value to
            // SmsMode and SmsEncoding.
            _smsMode.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<CentralServer.GsmModem.SmsModes>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            _smsEncoding.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<CentralServer.GsmModem.SmsEncodings>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // ViewModel must already be a GsmModemDetailViewModel when the control loads, and
            // base.OnLoad runs before binding.
            BindViewModel();
        }

        #endregion

        /* Private Methods */

        #region Miscellaneous

        private void BindViewModel()
        {
            var viewModel = (GsmModemDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.AddBinding(_enabled.Edit, x => x.EditValue, viewModel, x => x.IsEnabled);
            // The server id is bound as a resource id to the read-only text, and the button's
            // visibility and enabled state follow SelectServerCommand.
            ControlBindings.BindResourceId(_server.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectServerCommand, BindingOptions.Visible, BindingOptions.Enabled);
            _comPortConfigView.ViewModel = viewModel.ComPortConfigViewModel;
            ControlBindings.AddBinding(_smsMode.LookUpEdit, x => x.EditValue, viewModel, x => x.SmsMode);
            ControlBindings.AddBinding(_smsEncoding.LookUpEdit, x => x.EditValue, viewModel, x => x.SmsEncoding);
            // Maps property names to the captions of their controls, for Title and ServerId only.
            viewModel.FieldNames[nameof(GsmModemDetailViewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(GsmModemDetailViewModel.ServerId)] = _server.Caption;
            // Registered after all bindings, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        #endregion

    }
}
