namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    partial class DataSourceDetailView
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

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceDetailView));
            this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._profile = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._server = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._type = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._placeHolderView = new Garvanex.Views.PlaceHolderView();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._profile.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._innerTableLayout);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _innerTableLayout
            // 
            this._innerTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._innerTableLayout.Controls.Add(this._profile, 0, 3);
            this._innerTableLayout.Controls.Add(this._server, 0, 1);
            this._innerTableLayout.Controls.Add(this._type, 0, 2);
            this._innerTableLayout.Controls.Add(this._title, 0, 0);
            this._innerTableLayout.Controls.Add(this._placeHolderView, 0, 4);
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayout.LineWidth = 0F;
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _profile
            // 
            this._profile.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._profile.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._profile.IconTextEditProperties.Image = null;
            this._profile.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._profile.IconTextEditProperties.ReadOnly = true;
            resources.ApplyResources(this._profile, "_profile");
            this._profile.IsButtonVisible = true;
            this._profile.Name = "_profile";
            // 
            // _server
            // 
            this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.IconTextEditProperties.ReadOnly = true;
            resources.ApplyResources(this._server, "_server");
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            // 
            // _type
            // 
            this._type.EditMaximumSize = new System.Drawing.Size(380, 0);
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            // 
            // _title
            // 
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            resources.ApplyResources(this._title, "_title");
            this._title.Name = "_title";
            // 
            // _placeHolderView
            // 
            resources.ApplyResources(this._placeHolderView, "_placeHolderView");
            this._placeHolderView.Name = "_placeHolderView";
            // 
            // DataSourceDetailView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            resources.ApplyResources(this, "$this");
            this.Name = "DataSourceDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._profile.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
