namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    partial class RecordingProfileDetailView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecordingProfileDetailView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.labelControl2 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.line1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._videoStreamContionous = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._limitFrameRateContinousIsEnabled = new Garvanex.Controls.UserControls.GarvanexCheckedTextBox1();
            this._audioStreamContionous = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._motionStreamContinous = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._eventStreamContinous = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._vcaStreamContinous = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this.labelControl1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.line2 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._videoStreamAlertIsEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._limitFrameRateAlertIsEnabled = new Garvanex.Controls.UserControls.GarvanexCheckedTextBox1();
            this._audioStreamAlert = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._postRecordingIntervalDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._detectedMotionTriggersAlert = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoStreamContionous.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._audioStreamContionous.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._motionStreamContinous.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventStreamContinous.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._vcaStreamContinous.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._videoStreamAlertIsEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._audioStreamAlert.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._postRecordingIntervalDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._detectedMotionTriggersAlert.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this.labelControl2, 0, 1);
            this._garvanexTableLayoutPanel1.Controls.Add(this.line1, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._videoStreamContionous, 0, 3);
            this._garvanexTableLayoutPanel1.Controls.Add(this._limitFrameRateContinousIsEnabled, 0, 4);
            this._garvanexTableLayoutPanel1.Controls.Add(this._audioStreamContionous, 0, 5);
            this._garvanexTableLayoutPanel1.Controls.Add(this._motionStreamContinous, 0, 6);
            this._garvanexTableLayoutPanel1.Controls.Add(this._eventStreamContinous, 0, 7);
            this._garvanexTableLayoutPanel1.Controls.Add(this._vcaStreamContinous, 0, 8);
            this._garvanexTableLayoutPanel1.Controls.Add(this.labelControl1, 0, 9);
            this._garvanexTableLayoutPanel1.Controls.Add(this.line2, 0, 10);
            this._garvanexTableLayoutPanel1.Controls.Add(this._videoStreamAlertIsEnabled, 0, 11);
            this._garvanexTableLayoutPanel1.Controls.Add(this._limitFrameRateAlertIsEnabled, 0, 12);
            this._garvanexTableLayoutPanel1.Controls.Add(this._audioStreamAlert, 0, 13);
            this._garvanexTableLayoutPanel1.Controls.Add(this._postRecordingIntervalDetailedTextbox, 0, 14);
            this._garvanexTableLayoutPanel1.Controls.Add(this._detectedMotionTriggersAlert, 0, 15);
            this._garvanexTableLayoutPanel1.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl2.Appearance.Font")));
            resources.ApplyResources(this.labelControl2, "labelControl2");
            this.labelControl2.Name = "labelControl2";
            // 
            // line1
            // 
            resources.ApplyResources(this.line1, "line1");
            this.line1.LineWidth = 1;
            this.line1.Name = "line1";
            this.line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _videoStreamContionous
            // 
            resources.ApplyResources(this._videoStreamContionous, "_videoStreamContionous");
            this._videoStreamContionous.Checked = false;
            this._videoStreamContionous.CheckEditProperties.Caption = resources.GetString("_videoStreamContionous.CheckEditProperties.Caption");
            this._videoStreamContionous.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._videoStreamContionous.IsDescriptionVisible = true;
            this._videoStreamContionous.Name = "_videoStreamContionous";
            // 
            // _limitFrameRateContinousIsEnabled
            // 
            resources.ApplyResources(this._limitFrameRateContinousIsEnabled, "_limitFrameRateContinousIsEnabled");
            this._limitFrameRateContinousIsEnabled.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._limitFrameRateContinousIsEnabled.IsDescriptionVisible = true;
            this._limitFrameRateContinousIsEnabled.IsPanelAutoDisabled = true;
            this._limitFrameRateContinousIsEnabled.Name = "_limitFrameRateContinousIsEnabled";
            // 
            // _audioStreamContionous
            // 
            resources.ApplyResources(this._audioStreamContionous, "_audioStreamContionous");
            this._audioStreamContionous.Checked = false;
            this._audioStreamContionous.CheckEditProperties.Caption = resources.GetString("_audioStreamContionous.CheckEditProperties.Caption");
            this._audioStreamContionous.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._audioStreamContionous.IsDescriptionVisible = true;
            this._audioStreamContionous.Name = "_audioStreamContionous";
            // 
            // _motionStreamContinous
            // 
            resources.ApplyResources(this._motionStreamContinous, "_motionStreamContinous");
            this._motionStreamContinous.Checked = false;
            this._motionStreamContinous.CheckEditProperties.Caption = resources.GetString("_motionStreamContinous.CheckEditProperties.Caption");
            this._motionStreamContinous.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._motionStreamContinous.IsDescriptionVisible = true;
            this._motionStreamContinous.Name = "_motionStreamContinous";
            // 
            // _eventStreamContinous
            // 
            resources.ApplyResources(this._eventStreamContinous, "_eventStreamContinous");
            this._eventStreamContinous.Checked = false;
            this._eventStreamContinous.CheckEditProperties.Caption = resources.GetString("_eventStreamContinous.CheckEditProperties.Caption");
            this._eventStreamContinous.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._eventStreamContinous.IsDescriptionVisible = true;
            this._eventStreamContinous.Name = "_eventStreamContinous";
            // 
            // _vcaStreamContinous
            // 
            resources.ApplyResources(this._vcaStreamContinous, "_vcaStreamContinous");
            this._vcaStreamContinous.Checked = false;
            this._vcaStreamContinous.CheckEditProperties.Caption = resources.GetString("_vcaStreamContinous.CheckEditProperties.Caption");
            this._vcaStreamContinous.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._vcaStreamContinous.IsDescriptionVisible = true;
            this._vcaStreamContinous.Name = "_vcaStreamContinous";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("labelControl1.Appearance.Font")));
            resources.ApplyResources(this.labelControl1, "labelControl1");
            this.labelControl1.Name = "labelControl1";
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWidth = 1;
            this.line2.Name = "line2";
            this.line2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _videoStreamAlertIsEnabled
            // 
            resources.ApplyResources(this._videoStreamAlertIsEnabled, "_videoStreamAlertIsEnabled");
            this._videoStreamAlertIsEnabled.Checked = false;
            this._videoStreamAlertIsEnabled.CheckEditProperties.Caption = resources.GetString("_videoStreamAlertIsEnabled.CheckEditProperties.Caption");
            this._videoStreamAlertIsEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._videoStreamAlertIsEnabled.IsDescriptionVisible = true;
            this._videoStreamAlertIsEnabled.Name = "_videoStreamAlertIsEnabled";
            // 
            // _limitFrameRateAlertIsEnabled
            // 
            resources.ApplyResources(this._limitFrameRateAlertIsEnabled, "_limitFrameRateAlertIsEnabled");
            this._limitFrameRateAlertIsEnabled.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._limitFrameRateAlertIsEnabled.IsDescriptionVisible = true;
            this._limitFrameRateAlertIsEnabled.IsPanelAutoDisabled = true;
            this._limitFrameRateAlertIsEnabled.Name = "_limitFrameRateAlertIsEnabled";
            // 
            // _audioStreamAlert
            // 
            resources.ApplyResources(this._audioStreamAlert, "_audioStreamAlert");
            this._audioStreamAlert.Checked = false;
            this._audioStreamAlert.CheckEditProperties.Caption = resources.GetString("_audioStreamAlert.CheckEditProperties.Caption");
            this._audioStreamAlert.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._audioStreamAlert.IsDescriptionVisible = true;
            this._audioStreamAlert.Name = "_audioStreamAlert";
            // 
            // _postRecordingIntervalDetailedTextbox
            // 
            resources.ApplyResources(this._postRecordingIntervalDetailedTextbox, "_postRecordingIntervalDetailedTextbox");
            this._postRecordingIntervalDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._postRecordingIntervalDetailedTextbox.Name = "_postRecordingIntervalDetailedTextbox";
            // 
            // _detectedMotionTriggersAlert
            // 
            resources.ApplyResources(this._detectedMotionTriggersAlert, "_detectedMotionTriggersAlert");
            this._detectedMotionTriggersAlert.Checked = false;
            this._detectedMotionTriggersAlert.CheckEditProperties.Caption = resources.GetString("_detectedMotionTriggersAlert.CheckEditProperties.Caption");
            this._detectedMotionTriggersAlert.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio01 | DevExpress.XtraEditors.Controls.CheckStyles.Radio02) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio03) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio04) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio05) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio06) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio07) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio08)));
            this._detectedMotionTriggersAlert.IsDescriptionVisible = true;
            this._detectedMotionTriggersAlert.Name = "_detectedMotionTriggersAlert";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "RecordingProfileDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoStreamContionous.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._audioStreamContionous.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._motionStreamContinous.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventStreamContinous.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._vcaStreamContinous.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._videoStreamAlertIsEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._audioStreamAlert.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._postRecordingIntervalDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._detectedMotionTriggersAlert.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.GarvanexLabel labelControl2;
        private Garvanex.Controls.UserControls.GarvanexLine line1;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _videoStreamContionous;
        private Garvanex.Controls.UserControls.GarvanexCheckedTextBox1 _limitFrameRateContinousIsEnabled;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _audioStreamContionous;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _motionStreamContinous;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _eventStreamContinous;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _vcaStreamContinous;
        private Garvanex.Controls.Controls.GarvanexLabel labelControl1;
        private Garvanex.Controls.UserControls.GarvanexLine line2;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _videoStreamAlertIsEnabled;
        private Garvanex.Controls.UserControls.GarvanexCheckedTextBox1 _limitFrameRateAlertIsEnabled;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _audioStreamAlert;
        private Garvanex.Controls.UserControls.GarvanexTextBox _postRecordingIntervalDetailedTextbox;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _detectedMotionTriggersAlert;
        private Garvanex.Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
    }
}
