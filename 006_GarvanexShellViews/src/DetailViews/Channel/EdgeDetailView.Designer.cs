namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class EdgeDetailView
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EdgeDetailView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._immediatePlay = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._trustTimeStamp = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._adjustTime = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._rateControl = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._overridePortTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._overridePort = new Garvanex.Controls.BaseUserControls.CheckedEditorWrapper();
            this._portTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._useSpecifiedPortPanel = new Garvanex.Controls.Controls.GarvanexPanel();
            this._useSpecifiedPort = new Garvanex.Controls.BaseUserControls.CheckedEditorWrapper();
            this._port = new Garvanex.Controls.Controls.GarvanexTextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._immediatePlay.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._trustTimeStamp.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustTime.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rateControl.CheckEditProperties)).BeginInit();
            this._overridePortTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overridePort.CheckEditProperties)).BeginInit();
            this._portTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useSpecifiedPortPanel)).BeginInit();
            this._useSpecifiedPortPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useSpecifiedPort.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.Properties)).BeginInit();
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
            this._table.Controls.Add(this._immediatePlay, 0, 3);
            this._table.Controls.Add(this._trustTimeStamp, 0, 1);
            this._table.Controls.Add(this._adjustTime, 0, 0);
            this._table.Controls.Add(this._rateControl, 0, 0);
            this._table.Controls.Add(this._overridePortTable, 0, 4);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _immediatePlay
            // 
            this._immediatePlay.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_immediatePlay.Appearance.BackColor")));
            this._immediatePlay.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._immediatePlay, "_immediatePlay");
            this._immediatePlay.Checked = false;
            this._immediatePlay.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_immediatePlay.CheckEditProperties.AutoHeight")));
            this._immediatePlay.CheckEditProperties.AutoWidth = true;
            this._immediatePlay.CheckEditProperties.Caption = resources.GetString("_immediatePlay.CheckEditProperties.Caption");
            this._immediatePlay.CheckEditProperties.FullFocusRect = true;
            this._immediatePlay.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._immediatePlay.IsDescriptionVisible = true;
            this._immediatePlay.Name = "_immediatePlay";
            // 
            // _trustTimeStamp
            // 
            this._trustTimeStamp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_trustTimeStamp.Appearance.BackColor")));
            this._trustTimeStamp.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._trustTimeStamp, "_trustTimeStamp");
            this._trustTimeStamp.Checked = false;
            this._trustTimeStamp.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_trustTimeStamp.CheckEditProperties.AutoHeight")));
            this._trustTimeStamp.CheckEditProperties.AutoWidth = true;
            this._trustTimeStamp.CheckEditProperties.Caption = resources.GetString("_trustTimeStamp.CheckEditProperties.Caption");
            this._trustTimeStamp.CheckEditProperties.FullFocusRect = true;
            this._trustTimeStamp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._trustTimeStamp.IsDescriptionVisible = true;
            this._trustTimeStamp.Name = "_trustTimeStamp";
            // 
            // _adjustTime
            // 
            this._adjustTime.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_adjustTime.Appearance.BackColor")));
            this._adjustTime.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._adjustTime, "_adjustTime");
            this._adjustTime.Checked = false;
            this._adjustTime.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_adjustTime.CheckEditProperties.AutoHeight")));
            this._adjustTime.CheckEditProperties.AutoWidth = true;
            this._adjustTime.CheckEditProperties.Caption = resources.GetString("_adjustTime.CheckEditProperties.Caption");
            this._adjustTime.CheckEditProperties.FullFocusRect = true;
            this._adjustTime.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._adjustTime.IsDescriptionVisible = true;
            this._adjustTime.Name = "_adjustTime";
            // 
            // _rateControl
            // 
            this._rateControl.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_rateControl.Appearance.BackColor")));
            this._rateControl.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._rateControl, "_rateControl");
            this._rateControl.Checked = false;
            this._rateControl.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_rateControl.CheckEditProperties.AutoHeight")));
            this._rateControl.CheckEditProperties.AutoWidth = true;
            this._rateControl.CheckEditProperties.Caption = resources.GetString("_rateControl.CheckEditProperties.Caption");
            this._rateControl.CheckEditProperties.FullFocusRect = true;
            this._rateControl.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._rateControl.IsDescriptionVisible = true;
            this._rateControl.Name = "_rateControl";
            // 
            // _overridePortTable
            // 
            resources.ApplyResources(this._overridePortTable, "_overridePortTable");
            this._overridePortTable.Controls.Add(this._overridePort, 0, 0);
            this._overridePortTable.Controls.Add(this._portTable, 0, 1);
            this._overridePortTable.LineColor = System.Drawing.Color.Empty;
            this._overridePortTable.LineWidth = 0F;
            this._overridePortTable.Name = "_overridePortTable";
            // 
            // _overridePort
            // 
            resources.ApplyResources(this._overridePort, "_overridePort");
            this._overridePort.CheckEditProperties.AutoWidth = true;
            this._overridePort.CheckEditProperties.Caption = resources.GetString("_overridePort.CheckEditProperties.Caption");
            this._overridePort.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            this._overridePort.CheckEditProperties.FullFocusRect = true;
            this._overridePort.Content = null;
            this._overridePort.Name = "_overridePort";
            // 
            // _portTable
            // 
            resources.ApplyResources(this._portTable, "_portTable");
            this._portTable.Controls.Add(this._useSpecifiedPortPanel, 0, 0);
            this._portTable.LineColor = System.Drawing.Color.Empty;
            this._portTable.LineWidth = 0F;
            this._portTable.Name = "_portTable";
            // 
            // _useSpecifiedPortPanel
            // 
            resources.ApplyResources(this._useSpecifiedPortPanel, "_useSpecifiedPortPanel");
            this._useSpecifiedPortPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._useSpecifiedPortPanel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._useSpecifiedPortPanel.Controls.Add(this._useSpecifiedPort);
            this._useSpecifiedPortPanel.Name = "_useSpecifiedPortPanel";
            // 
            // _useSpecifiedPort
            // 
            resources.ApplyResources(this._useSpecifiedPort, "_useSpecifiedPort");
            this._useSpecifiedPort.CheckEditProperties.AutoWidth = true;
            this._useSpecifiedPort.CheckEditProperties.Caption = resources.GetString("_useSpecifiedPort.CheckEditProperties.Caption");
            this._useSpecifiedPort.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            this._useSpecifiedPort.CheckEditProperties.FullFocusRect = true;
            this._useSpecifiedPort.Content = this._port;
            this._useSpecifiedPort.Name = "_useSpecifiedPort";
            this._useSpecifiedPort.UseControlMargin = true;
            // 
            // _port
            // 
            this._port.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Editor;
            this._port.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
            resources.ApplyResources(this._port, "_port");
            this._port.Name = "_port";
            this._port.Properties.Mask.EditMask = resources.GetString("_port.Properties.Mask.EditMask");
            this._port.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_port.Properties.Mask.MaskType")));
            // 
            // EdgeDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EdgeDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._immediatePlay.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._trustTimeStamp.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._adjustTime.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rateControl.CheckEditProperties)).EndInit();
            this._overridePortTable.ResumeLayout(false);
            this._overridePortTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._overridePort.CheckEditProperties)).EndInit();
            this._portTable.ResumeLayout(false);
            this._portTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useSpecifiedPortPanel)).EndInit();
            this._useSpecifiedPortPanel.ResumeLayout(false);
            this._useSpecifiedPortPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._useSpecifiedPort.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _trustTimeStamp;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _adjustTime;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _rateControl;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _immediatePlay;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _overridePortTable;
        private Garvanex.Controls.BaseUserControls.CheckedEditorWrapper _overridePort;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _portTable;
        private Garvanex.Controls.Controls.GarvanexPanel _useSpecifiedPortPanel;
        private Garvanex.Controls.BaseUserControls.CheckedEditorWrapper _useSpecifiedPort;
        private Garvanex.Controls.Controls.GarvanexTextEdit _port;
    }
}
