namespace Garvanex.Shell.Views.DetailViews.Device
{
    partial class OnvifPageView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnvifPageView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._preferMedia1 = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._disableCache = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._useLegacyAuthentication = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._preferMedia1.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._disableCache.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._useLegacyAuthentication.CheckEditProperties)).BeginInit();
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
            this.garvanexTableLayoutPanel1.Controls.Add(this._preferMedia1, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._disableCache, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._useLegacyAuthentication, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _preferMedia1
            // 
            this._preferMedia1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_preferMedia1.Appearance.BackColor")));
            this._preferMedia1.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._preferMedia1, "_preferMedia1");
            this._preferMedia1.Checked = false;
            this._preferMedia1.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_preferMedia1.CheckEditProperties.AutoHeight")));
            this._preferMedia1.CheckEditProperties.AutoWidth = true;
            this._preferMedia1.CheckEditProperties.Caption = resources.GetString("_preferMedia1.CheckEditProperties.Caption");
            this._preferMedia1.CheckEditProperties.FullFocusRect = true;
            this._preferMedia1.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UncheckedFilled_2013Style_51;
            this._preferMedia1.IsDescriptionVisible = true;
            this._preferMedia1.Name = "_preferMedia1";
            // 
            // _disableCache
            // 
            this._disableCache.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_disableCache.Appearance.BackColor")));
            this._disableCache.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._disableCache, "_disableCache");
            this._disableCache.Checked = false;
            this._disableCache.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disableCache.CheckEditProperties.AutoHeight")));
            this._disableCache.CheckEditProperties.AutoWidth = true;
            this._disableCache.CheckEditProperties.Caption = resources.GetString("_disableCache.CheckEditProperties.Caption");
            this._disableCache.CheckEditProperties.FullFocusRect = true;
            this._disableCache.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UncheckedFilled_2013Style_51;
            this._disableCache.IsDescriptionVisible = true;
            this._disableCache.Name = "_disableCache";
            // 
            // _useLegacyAuthentication
            // 
            this._useLegacyAuthentication.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_useLegacyAuthentication.Appearance.BackColor")));
            this._useLegacyAuthentication.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._useLegacyAuthentication, "_useLegacyAuthentication");
            this._useLegacyAuthentication.Checked = false;
            this._useLegacyAuthentication.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_useLegacyAuthentication.CheckEditProperties.AutoHeight")));
            this._useLegacyAuthentication.CheckEditProperties.AutoWidth = true;
            this._useLegacyAuthentication.CheckEditProperties.Caption = resources.GetString("_useLegacyAuthentication.CheckEditProperties.Caption");
            this._useLegacyAuthentication.CheckEditProperties.FullFocusRect = true;
            this._useLegacyAuthentication.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UncheckedFilled_2013Style_51;
            this._useLegacyAuthentication.IsDescriptionVisible = true;
            this._useLegacyAuthentication.Name = "_useLegacyAuthentication";
            // 
            // OnvifPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OnvifPageView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._preferMedia1.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._disableCache.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._useLegacyAuthentication.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _disableCache;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _useLegacyAuthentication;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _preferMedia1;
    }
}
