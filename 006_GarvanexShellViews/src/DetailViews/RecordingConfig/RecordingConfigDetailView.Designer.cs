namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    partial class RecordingConfigDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingConfigDetailView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._durationQuotaDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._amountQuotaDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._prerecordingIntervalDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._controlledByEdit = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._durationQuotaDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._amountQuotaDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._prerecordingIntervalDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._controlledByEdit.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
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
            this.garvanexTableLayoutPanel1.Controls.Add(this._durationQuotaDetailedTextbox, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._amountQuotaDetailedTextbox, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._prerecordingIntervalDetailedTextbox, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._controlledByEdit, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _durationQuotaDetailedTextbox
            // 
            resources.ApplyResources(this._durationQuotaDetailedTextbox, "_durationQuotaDetailedTextbox");
            this._durationQuotaDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._durationQuotaDetailedTextbox.Name = "_durationQuotaDetailedTextbox";
            // 
            // _amountQuotaDetailedTextbox
            // 
            resources.ApplyResources(this._amountQuotaDetailedTextbox, "_amountQuotaDetailedTextbox");
            this._amountQuotaDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._amountQuotaDetailedTextbox.Name = "_amountQuotaDetailedTextbox";
            // 
            // _prerecordingIntervalDetailedTextbox
            // 
            resources.ApplyResources(this._prerecordingIntervalDetailedTextbox, "_prerecordingIntervalDetailedTextbox");
            this._prerecordingIntervalDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._prerecordingIntervalDetailedTextbox.Name = "_prerecordingIntervalDetailedTextbox";
            // 
            // _controlledByEdit
            // 
            resources.ApplyResources(this._controlledByEdit, "_controlledByEdit");
            this._controlledByEdit.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._controlledByEdit.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._controlledByEdit.IconTextEditProperties.Image = null;
            this._controlledByEdit.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Popup;
            this._controlledByEdit.IconTextEditProperties.ReadOnly = true;
            this._controlledByEdit.IsButtonVisible = true;
            this._controlledByEdit.Name = "_controlledByEdit";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // RecordingConfigDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RecordingConfigDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._durationQuotaDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._amountQuotaDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._prerecordingIntervalDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._controlledByEdit.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Controls.UserControls.GarvanexTextBox _durationQuotaDetailedTextbox;
        private Controls.UserControls.GarvanexTextBox _amountQuotaDetailedTextbox;
        private Controls.UserControls.GarvanexTextBox _prerecordingIntervalDetailedTextbox;
        private Controls.UserControls.GarvanexIconEditBox _controlledByEdit;
        private Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
    }
}
