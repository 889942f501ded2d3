namespace Garvanex.Shell.Views.DetailViews.Action
{
    partial class PopupObjectActionDetailView
    {
        private System.ComponentModel.IContainer components = null;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
        private Garvanex.Controls.UserControls.GarvanexIconEditBox _videoWall;
        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _screenIndex;
        private Garvanex.Controls.UserControls.GarvanexTextBox _viewPortIndex;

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
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(PopupObjectActionDetailView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._screenIndex = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._videoWall = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._viewPortIndex = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoWall.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewPortIndex.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._table);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.SetChildIndex(this._table, 0);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._viewPortIndex, 0, 4);
            this._table.Controls.Add(this._screenIndex, 0, 3);
            this._table.Controls.Add(this._videoWall, 0, 2);
            this._table.Controls.Add(this._target, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Name = "_table";
            // 
            // _screenIndex
            // 
            resources.ApplyResources(this._screenIndex, "_screenIndex");
            this._screenIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._screenIndex.Name = "_screenIndex";
            // 
            // _videoWall
            // 
            resources.ApplyResources(this._videoWall, "_videoWall");
            this._videoWall.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._videoWall.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._videoWall.IconTextEditProperties.Image = null;
            this._videoWall.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._videoWall.IconTextEditProperties.ReadOnly = true;
            this._videoWall.IsButtonVisible = true;
            this._videoWall.Name = "_videoWall";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _viewPortIndex
            // 
            resources.ApplyResources(this._viewPortIndex, "_viewPortIndex");
            this._viewPortIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._viewPortIndex.Name = "_viewPortIndex";
            // 
            // PopupObjectActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PopupObjectActionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._videoWall.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewPortIndex.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
