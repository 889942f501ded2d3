namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Linq;
    using System.Resources;
    using System.Windows.Forms;
    using Garvanex.Controls.Helpers;
    using Garvanex.Infrastructure.Extensions;
    using Garvanex.Infrastructure.Utililities;
    using Garvanex.Shell.Properties;

    /// <summary>
    /// RtspDetailView
    /// </summary>
    public class RtspDetailView : DetailPageView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RtspDetailView"/> class.
        /// </summary>
        public RtspDetailView()
        {
            InitializeComponent();

            // Configure the devexpress lookup
            LookupHelpers.DefaultUi(_rtspStreamType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_rtspStreamType.LookUpEdit.Properties);
            _rtspStreamType.LookUpEdit.Properties.HandleEmptyText = true;
            _rtspStreamType.LookUpEdit.Properties.HandleNotInList = true;
            _rtspStreamType.LookUpEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            _rtspStreamType.LookUpEdit.Properties.EmptyValue = null;

            _rtspStreamType.LookUpEdit.Properties.NotInList += (o, args) =>
            {
                args.DisplayText = args.Value.FormatWith(Globals.Formatters.EnumDisplayNameFormatter);
            };

            _port.TextEditProperties.NullText = Resources.Strings_Use_camera_setting;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Raises the system.windows.forms.control.load event.
        /// </summary>
        /// <param name="e">An <see cref="T:System.EventArgs"/> that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            var model = (RtspDetailViewModel)ViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            ControlBindings.AddBinding(
                   _port.CheckEdit,
                   x => x.EditValue,
                   model,
                  x => x.OverridePort);

            ControlBindings.AddOneWayBinding(
                _port.TextEdit,
                x => x.Enabled,
                model,
                x => x.OverridePort);

            ControlBindings.AddBinding(
                       _port.TextEdit,
                       x => x.EditValue,
                       model,
                      x => x.Port
                      );

            _rtspStreamType.LookUpEdit.Properties.DataSource = model.RtspStreamTypes.ToLookupEntryList(
                x => x,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddBinding(
                       _rtspStreamType.LookUpEdit,
                       x => x.EditValue,
                       model,
                      x => x.RtspStreamType
                      );

            ControlBindings.AddOneWayBinding(
                _rtspStreamType.LookUpEdit,
                x => x.Enabled,
                model,
                x => x.RtspConfigurationOptions,
                x => x?.SupportedRtspStreamTypes?.Any() ?? false);

            ControlBindings.AddBinding(
              _useBasicAuth.Edit,
              x => x.EditValue,
              model,
             x => x.UseBasicAuth);

            ControlBindings.AddBinding(
              _usePortForDescribe.Edit,
              x => x.EditValue,
              model,
             x => x.UsePortForDescribe);

            ControlBindings.AddOneWayBinding(
                _usePortForDescribe,
                x => x.Visible,
                model,
                x => x.HasUsePortForDescribe);

            ControlBindings.AddBinding(
              _addAcceptHeaderForDescribe.Edit,
              x => x.EditValue,
              model,
             x => x.AddAcceptHeaderForDescribe);

            ControlBindings.AddOneWayBinding(
            _addAcceptHeaderForDescribe,
            x => x.Visible,
            model,
            x => x.HasAddAcceptHeaderForDescribe);

            ControlBindings.AddBinding(
              _jpegDimensionOverflow.Edit,
              x => x.EditValue,
              model,
             x => x.JpegDimensionOverflow);

            ControlBindings.AddOneWayBinding(
                _jpegDimensionOverflow,
                x => x.Visible,
                model,
                x => x.HasJpegDimensionOverflow);

            ControlBindings.AddBinding(
                          _processRtpExtensionData.Edit,
                          x => x.EditValue,
                          model,
                         x => x.ProcessRtpExtensionData);

            ControlBindings.AddOneWayBinding(
                _processRtpExtensionData,
                x => x.Visible,
                model,
                x => x.HasProcessRtpExtensionData);


            ControlBindings.AddOneWayBinding(
                this,
                x => x.Enabled,
                model,
                x => x.RtspConfigurationOptions,
                x => x != null);

            model.FieldNames["Port"] = _port.Caption;
            model.FieldNames["RtspStreamType"] = _rtspStreamType.Caption;
            model.FieldNames["UseBasicAuth"] = _useBasicAuth.Caption;
            model.FieldNames["UsePortForDescribe"] = _usePortForDescribe.Caption;
        }
        #endregion

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RtspDetailView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._addAcceptHeaderForDescribe = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._usePortForDescribe = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._useBasicAuth = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._rtspStreamType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
            this._port = new Garvanex.Controls.UserControls.GarvanexCheckedTextBox();
            this._jpegDimensionOverflow = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._processRtpExtensionData = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._addAcceptHeaderForDescribe.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._usePortForDescribe.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._useBasicAuth.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rtspStreamType.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._jpegDimensionOverflow.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._processRtpExtensionData.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._processRtpExtensionData, 0, 6);
            this.garvanexTableLayoutPanel1.Controls.Add(this._jpegDimensionOverflow, 0, 5);
            this.garvanexTableLayoutPanel1.Controls.Add(this._addAcceptHeaderForDescribe, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._usePortForDescribe, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._useBasicAuth, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._rtspStreamType, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._port, 0, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _addAcceptHeaderForDescribe
            // 
            resources.ApplyResources(this._addAcceptHeaderForDescribe, "_addAcceptHeaderForDescribe");
            this._addAcceptHeaderForDescribe.Checked = false;
            this._addAcceptHeaderForDescribe.CheckEditProperties.Caption = resources.GetString("_addAcceptHeaderForDescribe.CheckEditProperties.Caption");
            this._addAcceptHeaderForDescribe.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._addAcceptHeaderForDescribe.IsDescriptionVisible = true;
            this._addAcceptHeaderForDescribe.Name = "_addAcceptHeaderForDescribe";
            // 
            // _usePortForDescribe
            // 
            resources.ApplyResources(this._usePortForDescribe, "_usePortForDescribe");
            this._usePortForDescribe.Checked = false;
            this._usePortForDescribe.CheckEditProperties.Caption = resources.GetString("_usePortForDescribe.CheckEditProperties.Caption");
            this._usePortForDescribe.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._usePortForDescribe.IsDescriptionVisible = true;
            this._usePortForDescribe.Name = "_usePortForDescribe";
            // 
            // _useBasicAuth
            // 
            resources.ApplyResources(this._useBasicAuth, "_useBasicAuth");
            this._useBasicAuth.Checked = false;
            this._useBasicAuth.CheckEditProperties.Caption = resources.GetString("_useBasicAuth.CheckEditProperties.Caption");
            this._useBasicAuth.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._useBasicAuth.IsDescriptionVisible = true;
            this._useBasicAuth.Name = "_useBasicAuth";
            // 
            // _rtspStreamType
            // 
            resources.ApplyResources(this._rtspStreamType, "_rtspStreamType");
            this._rtspStreamType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._rtspStreamType.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_rtspStreamType.LookUpEditProperties.AutoHeight")));
            this._rtspStreamType.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_rtspStreamType.LookUpEditProperties.Buttons"))))});
            this._rtspStreamType.Name = "_rtspStreamType";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.Checked = false;
            this._port.CheckEditProperties.Caption = resources.GetString("_port.CheckEditProperties.Caption");
            this._port.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.IsDescriptionVisible = true;
            this._port.Name = "_port";
            // 
            // _jpegDimensionOverflow
            // 
            resources.ApplyResources(this._jpegDimensionOverflow, "_jpegDimensionOverflow");
            this._jpegDimensionOverflow.Checked = false;
            this._jpegDimensionOverflow.CheckEditProperties.Caption = resources.GetString("garvanexCheckBox1.CheckEditProperties.Caption");
            this._jpegDimensionOverflow.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._jpegDimensionOverflow.IsDescriptionVisible = true;
            this._jpegDimensionOverflow.Name = "_jpegDimensionOverflow";
            // 
            // _processRtpExtensionData
            // 
            resources.ApplyResources(this._processRtpExtensionData, "_processRtpExtensionData");
            this._processRtpExtensionData.Checked = false;
            this._processRtpExtensionData.CheckEditProperties.Caption = resources.GetString("garvanexCheckBox2.CheckEditProperties.Caption");
            this._processRtpExtensionData.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._processRtpExtensionData.IsDescriptionVisible = true;
            this._processRtpExtensionData.Name = "_processRtpExtensionData";
            // 
            // RtspDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RtspDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._addAcceptHeaderForDescribe.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._usePortForDescribe.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._useBasicAuth.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rtspStreamType.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._jpegDimensionOverflow.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._processRtpExtensionData.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexCheckedTextBox _port;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox2 _rtspStreamType;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _useBasicAuth;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _usePortForDescribe;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _addAcceptHeaderForDescribe;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _processRtpExtensionData;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _jpegDimensionOverflow;
    }
}
