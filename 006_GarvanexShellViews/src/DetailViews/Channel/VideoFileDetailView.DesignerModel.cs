/*
 * Builds the control tree for the video-file detail view: a table layout placed in the inherited
 * Panel holds two wrapped path selectors and two delay text boxes, with layout and text taken from
 * the form's resources. Layout is suspended and each editor's properties are held in BeginInit
 * while the children are configured, then released by the matching EndInit and ResumeLayout calls
 * at the end.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class VideoFileDetailView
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
            // The container can be null when no container-owned components were created, and it is
            // disposed only on explicit disposal; base.Dispose runs either way.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoFileDetailView));
            this._path = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._pathSelector = new Garvanex.Controls.UserControls.GarvanexTextEditButton();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._substreamPath = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._substreamDelay = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._delay = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._substreamPathSelector = new Garvanex.Controls.UserControls.GarvanexTextEditButton();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._path.Panel.SuspendLayout();
            this._path.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pathSelector.TextEditProperties)).BeginInit();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            this._substreamPath.Panel.SuspendLayout();
            this._substreamPath.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._substreamDelay.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._delay.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._substreamPathSelector.TextEditProperties)).BeginInit();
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
            // _path
            // 
            resources.ApplyResources(this._path, "_path");
            this._path.Name = "_path";
            // 
            // _path.Panel
            // 
            resources.ApplyResources(this._path.Panel, "_path.Panel");
            this._path.Panel.Controls.Add(this._pathSelector);
            this._path.Panel.Name = "Panel";
            this._path.PanelDockStyle = null;
            // 
            // _pathSelector
            // 
            resources.ApplyResources(this._pathSelector, "_pathSelector");
            this._pathSelector.ButtonText = "Browse...";
            this._pathSelector.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ColoredBackColor;
            this._pathSelector.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pathSelector.IsButtonVisible = true;
            this._pathSelector.Name = "_pathSelector";
            this._pathSelector.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_pathSelector.TextEditProperties.AutoHeight")));
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._substreamPath, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._substreamDelay, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._delay, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._path, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _substreamPath
            // 
            resources.ApplyResources(this._substreamPath, "_substreamPath");
            this._substreamPath.Name = "_substreamPath";
            // 
            // _substreamPath.Panel
            // 
            resources.ApplyResources(this._substreamPath.Panel, "_substreamPath.Panel");
            this._substreamPath.Panel.Controls.Add(this._substreamPathSelector);
            this._substreamPath.Panel.Name = "Panel";
            this._substreamPath.PanelDockStyle = null;
            // 
            // _substreamDelay
            // 
            resources.ApplyResources(this._substreamDelay, "_substreamDelay");
            this._substreamDelay.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._substreamDelay.Name = "_substreamDelay";
            // 
            // _delay
            // 
            resources.ApplyResources(this._delay, "_delay");
            this._delay.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._delay.Name = "_delay";
            // 
            // _substreamPathSelector
            // 
            resources.ApplyResources(this._substreamPathSelector, "_substreamPathSelector");
            this._substreamPathSelector.ButtonText = "Browse...";
            this._substreamPathSelector.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ColoredBackColor;
            this._substreamPathSelector.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._substreamPathSelector.IsButtonVisible = true;
            this._substreamPathSelector.Name = "_substreamPathSelector";
            this._substreamPathSelector.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("garvanexTextEditButton1.TextEditProperties.AutoHeight")));
            // 
            // VideoFileDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VideoFileDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._path.Panel.ResumeLayout(false);
            this._path.Panel.PerformLayout();
            this._path.ResumeLayout(false);
            this._path.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pathSelector.TextEditProperties)).EndInit();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            this._substreamPath.Panel.ResumeLayout(false);
            this._substreamPath.Panel.PerformLayout();
            this._substreamPath.ResumeLayout(false);
            this._substreamPath.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._substreamDelay.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._delay.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._substreamPathSelector.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexWrapper _path;
        private Garvanex.Controls.UserControls.GarvanexTextBox _delay;
        private Garvanex.Controls.UserControls.GarvanexWrapper _substreamPath;
        private Garvanex.Controls.UserControls.GarvanexTextBox _substreamDelay;
        private Garvanex.Controls.UserControls.GarvanexTextEditButton _pathSelector;
        private Garvanex.Controls.UserControls.GarvanexTextEditButton _substreamPathSelector;
    }
}
