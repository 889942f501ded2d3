namespace Garvanex.Shell.Views.DetailViews.Device
{
    partial class PanasonicAiRelayMappingPageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanasonicAiRelayMappingPageView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._channelId2 = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._channelId3 = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._channelId4 = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId2.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId3.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId4.IconTextEditProperties)).BeginInit();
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
            this.garvanexTableLayoutPanel1.Controls.Add(this._channelId4, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._channelId3, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._channelId2, 0, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _channelId2
            // 
            resources.ApplyResources(this._channelId2, "_channelId2");
            this._channelId2.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId2.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _channelId2.IconTextEditProperties
            // 
            this._channelId2.IconTextEditProperties.Image = null;
            this._channelId2.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._channelId2.IconTextEditProperties.ReadOnly = true;
            this._channelId2.IsButtonVisible = true;
            this._channelId2.Name = "_channelId2";
            // 
            // _channelId3
            // 
            resources.ApplyResources(this._channelId3, "_channelId3");
            this._channelId3.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId3.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _channelId3.IconTextEditProperties
            // 
            this._channelId3.IconTextEditProperties.Image = null;
            this._channelId3.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._channelId3.IconTextEditProperties.ReadOnly = true;
            this._channelId3.IsButtonVisible = true;
            this._channelId3.Name = "_channelId3";
            // 
            // _channelId4
            // 
            resources.ApplyResources(this._channelId4, "_channelId4");
            this._channelId4.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId4.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _channelId4.IconTextEditProperties
            // 
            this._channelId4.IconTextEditProperties.Image = null;
            this._channelId4.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._channelId4.IconTextEditProperties.ReadOnly = true;
            this._channelId4.IsButtonVisible = true;
            this._channelId4.Name = "_channelId4";
            // 
            // PanasonicAiRelayMappingPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanasonicAiRelayMappingPageView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId2.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId3.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._channelId4.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _channelId4;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _channelId3;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _channelId2;

    }
}
