
namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class ServerDetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerDetailView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._openVezhaPluginConfiguration = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._showVcaLicense = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._mirroring = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._failover = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._roles = new DevExpress.XtraEditors.LabelControl();
            this._key = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._synchronizationMode = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mirroring.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._failover.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._key.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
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
            this.garvanexTableLayoutPanel1.Controls.Add(this._openVezhaPluginConfiguration, 0, 8);
            this.garvanexTableLayoutPanel1.Controls.Add(this._showVcaLicense, 0, 7);
            this.garvanexTableLayoutPanel1.Controls.Add(this._mirroring, 0, 6);
            this.garvanexTableLayoutPanel1.Controls.Add(this._failover, 0, 5);
            this.garvanexTableLayoutPanel1.Controls.Add(this._line1, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._roles, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._key, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._synchronizationMode, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _openVezhaPluginConfiguration
            // 
            resources.ApplyResources(this._openVezhaPluginConfiguration, "_openVezhaPluginConfiguration");
            this._openVezhaPluginConfiguration.Name = "_openVezhaPluginConfiguration";
            this._openVezhaPluginConfiguration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinkButton;
            this._openVezhaPluginConfiguration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UIStyleController7;
            // 
            // _showVcaLicense
            // 
            resources.ApplyResources(this._showVcaLicense, "_showVcaLicense");
            this._showVcaLicense.Name = "_showVcaLicense";
            this._showVcaLicense.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinkButton;
            this._showVcaLicense.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UIStyleController7;
            // 
            // _mirroring
            // 
            resources.ApplyResources(this._mirroring, "_mirroring");
            this._mirroring.Checked = false;
            this._mirroring.CheckEditEnabled = false;
            this._mirroring.CheckEditProperties.Caption = resources.GetString("_mirroring.CheckEditProperties.Caption");
            this._mirroring.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._mirroring.IsDescriptionVisible = true;
            this._mirroring.Name = "_mirroring";
            // 
            // _failover
            // 
            resources.ApplyResources(this._failover, "_failover");
            this._failover.Checked = false;
            this._failover.CheckEditProperties.Caption = resources.GetString("_failover.CheckEditProperties.Caption");
            this._failover.CheckStyle = (DevExpress.XtraEditors.Controls.CheckStyles)(-2);
            this._failover.IsDescriptionVisible = true;
            this._failover.Name = "_failover";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _roles
            // 
            this._roles.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_roles.Appearance.Font")));
            resources.ApplyResources(this._roles, "_roles");
            this._roles.Name = "_roles";
            // 
            // _key
            // 
            resources.ApplyResources(this._key, "_key");
            this._key.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._key.Name = "_key";
            // 
            // _synchronizationMode
            // 
            resources.ApplyResources(this._synchronizationMode, "_synchronizationMode");
            this._synchronizationMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._synchronizationMode.Name = "_synchronizationMode";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // ServerDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ServerDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mirroring.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._failover.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._key.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _failover;
        private Garvanex.Controls.UserControls.GarvanexLine _line1;
        private DevExpress.XtraEditors.LabelControl _roles;
        private Garvanex.Controls.UserControls.GarvanexTextBox _key;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _synchronizationMode;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _mirroring;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _showVcaLicense;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _openVezhaPluginConfiguration;
    }
}
