namespace Garvanex.Shell.Views.DetailViews.Channel
{
	partial class ReplicationConfigurationView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReplicationConfigurationView));
			this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._maximalAlertEventCount = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._replicationOffsetDays = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._postRecordingInterval = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._preRecordingInterval = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._alertRecording = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._replicationOffsetWarningLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
			this.Panel.SuspendLayout();
			this.ScrollableControl.Panel.SuspendLayout();
			this.ScrollableControl.SuspendLayout();
			this.garvanexTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._maximalAlertEventCount.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._replicationOffsetDays.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._postRecordingInterval.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._preRecordingInterval.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._alertRecording.CheckEditProperties)).BeginInit();
			this.SuspendLayout();

			this.Panel.Controls.Add(this.garvanexTableLayoutPanel1);
			resources.ApplyResources(this.Panel, "Panel");
			resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
			// 
			// garvanexTableLayoutPanel1
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
			this.garvanexTableLayoutPanel1.Controls.Add(this._replicationOffsetWarningLabel, 0, 5);
			this.garvanexTableLayoutPanel1.Controls.Add(this._maximalAlertEventCount, 0, 3);
			this.garvanexTableLayoutPanel1.Controls.Add(this._replicationOffsetDays, 0, 4);
			this.garvanexTableLayoutPanel1.Controls.Add(this._postRecordingInterval, 0, 2);
			this.garvanexTableLayoutPanel1.Controls.Add(this._preRecordingInterval, 0, 1);
			this.garvanexTableLayoutPanel1.Controls.Add(this._alertRecording, 0, 0);
			this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
			this.garvanexTableLayoutPanel1.LineWidth = 0F;
			this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
			// 
			// _maximalAlertEventCount
			// 
			resources.ApplyResources(this._maximalAlertEventCount, "_maximalAlertEventCount");
			this._maximalAlertEventCount.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._maximalAlertEventCount.Name = "_maximalAlertEventCount";
			// 
			// _replicationOffsetDays
			// 
			resources.ApplyResources(this._replicationOffsetDays, "_replicationOffsetDays");
			this._replicationOffsetDays.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._replicationOffsetDays.Name = "_replicationOffsetDays";
			// 
			// _postRecordingInterval
			// 
			resources.ApplyResources(this._postRecordingInterval, "_postRecordingInterval");
			this._postRecordingInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._postRecordingInterval.Name = "_postRecordingInterval";
			// 
			// _preRecordingInterval
			// 
			resources.ApplyResources(this._preRecordingInterval, "_preRecordingInterval");
			this._preRecordingInterval.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._preRecordingInterval.Name = "_preRecordingInterval";
			// 
			// _alertRecording
			// 
			this._alertRecording.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_alertRecording.Appearance.BackColor")));
			this._alertRecording.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._alertRecording, "_alertRecording");
			this._alertRecording.Checked = false;
			this._alertRecording.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_alertRecording.CheckEditProperties.AutoHeight")));
			this._alertRecording.CheckEditProperties.AutoWidth = true;
			this._alertRecording.CheckEditProperties.Caption = resources.GetString("_alertRecording.CheckEditProperties.Caption");
			this._alertRecording.CheckEditProperties.FullFocusRect = true;
			this._alertRecording.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._alertRecording.IsDescriptionVisible = true;
			this._alertRecording.Name = "_alertRecording";
			// 
			// _replicationOffsetWarningLabel
			// 
			this._replicationOffsetWarningLabel.Appearance.Image = global::Garvanex.Images.icon_16_yellow_alert;
			this._replicationOffsetWarningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			resources.ApplyResources(this._replicationOffsetWarningLabel, "_replicationOffsetWarningLabel");
			this._replicationOffsetWarningLabel.GarvanexControlProperties.ControlStyle = (Garvanex.Controls.Helpers.ControlStyleKind.CaptionColor | Garvanex.Controls.Helpers.ControlStyleKind.BackColor);
			this._replicationOffsetWarningLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MinorColor;
			this._replicationOffsetWarningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._replicationOffsetWarningLabel.Name = "_replicationOffsetWarningLabel";
			// 
			// ReplicationConfigurationView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ReplicationConfigurationView";
			((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
			this.Panel.ResumeLayout(false);
			this.Panel.PerformLayout();
			this.ScrollableControl.Panel.ResumeLayout(false);
			this.ScrollableControl.Panel.PerformLayout();
			this.ScrollableControl.ResumeLayout(false);
			this.ScrollableControl.PerformLayout();
			this.garvanexTableLayoutPanel1.ResumeLayout(false);
			this.garvanexTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._maximalAlertEventCount.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._replicationOffsetDays.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._postRecordingInterval.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._preRecordingInterval.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._alertRecording.CheckEditProperties)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
		private Garvanex.Controls.UserControls.GarvanexTextBox _preRecordingInterval;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _alertRecording;
		private Garvanex.Controls.UserControls.GarvanexTextBox _postRecordingInterval;
		private Garvanex.Controls.UserControls.GarvanexTextBox _maximalAlertEventCount;
		private Garvanex.Controls.UserControls.GarvanexTextBox _replicationOffsetDays;
		private Garvanex.Controls.Controls.GarvanexLabel _replicationOffsetWarningLabel;
	}
}
