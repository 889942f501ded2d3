using Garvanex.Controls.UserControls;

#pragma warning disable 1591

namespace Garvanex.Shell.Views.DetailViews.Action
{
    partial class ActivateRecordingProfileActionDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private GarvanexTextBox _title;
        private GarvanexIconEditBox _target;
        private GarvanexIconEditBox _recordingProfile;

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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(
                    typeof(ActivateRecordingProfileActionDetailView));
            this._garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._recordingProfile = new GarvanexIconEditBox();
            this._target = new GarvanexIconEditBox();
            this._title = new GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            //
            // Panel
            //
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.SetChildIndex(this._garvanexTableLayoutPanel1, 0);
            //
            // ScrollableControl
            //
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            //
            // _garvanexTableLayoutPanel1
            //
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._recordingProfile, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._target, 0, 1);
            this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            //
            // _recordingProfile
            //
            resources.ApplyResources(this._recordingProfile, "_recordingProfile");
            this._recordingProfile.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recordingProfile.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingProfile.IsButtonVisible = true;
            this._recordingProfile.Name = "_recordingProfile";
            //
            // _target
            //
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            //
            // _title
            //
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            //
            // this
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ActivateRecordingProfileActionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}

#pragma warning restore 1591
