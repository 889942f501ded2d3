namespace Garvanex.Shell.Views.DetailViews.Map
{
    partial class MapDetailView 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapDetailView));
            this._imageEditorWrapper = new Controls.UserControls.GarvanexWrapper();
            this._garvanexTableLayoutPanel1 = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._pictureEdit = new Controls.Controls.GarvanexPictureEdit();
            this._selectImageButton = new Controls.Controls.GarvanexSimpleButton();
            this._innerTableLayoutPanel = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._titleDetailedTextbox = new Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._imageEditorWrapper.Panel.SuspendLayout();
            this._imageEditorWrapper.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureEdit.Properties)).BeginInit();
            this._innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._innerTableLayoutPanel);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _imageEditorWrapper
            // 
            resources.ApplyResources(this._imageEditorWrapper, "_imageEditorWrapper");
            this._imageEditorWrapper.Name = "_imageEditorWrapper";
            // 
            // _imageEditorWrapper.Panel
            // 
            resources.ApplyResources(this._imageEditorWrapper.Panel, "_imageEditorWrapper.Panel");
            this._imageEditorWrapper.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            this._imageEditorWrapper.Panel.Name = "Panel";
            this._imageEditorWrapper.PanelDockStyle = null;
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._pictureEdit, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._selectImageButton, 0, 1);
            this._garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this._garvanexTableLayoutPanel1.LineWidth = 0F;
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _pictureEdit
            // 
            this._pictureEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PictureEdit_LookAroundPreview;
            resources.ApplyResources(this._pictureEdit, "_pictureEdit");
            this._pictureEdit.Name = "_pictureEdit";
            this._pictureEdit.Properties.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this._pictureEdit.Properties.ReadOnly = true;
            this._pictureEdit.Properties.ShowMenu = false;
            this._pictureEdit.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this._pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // _selectImageButton
            // 
            resources.ApplyResources(this._selectImageButton, "_selectImageButton");
            this._selectImageButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Regular;
            this._selectImageButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SimpleButton_NormalButton;
            this._selectImageButton.Name = "_selectImageButton";
            this._selectImageButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._imageEditorWrapper, 0, 1);
            this._innerTableLayoutPanel.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._innerTableLayoutPanel.LineColor = System.Drawing.Color.Empty;
            this._innerTableLayoutPanel.LineWidth = 0F;
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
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
            this.Name = "MapDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._imageEditorWrapper.Panel.ResumeLayout(false);
            this._imageEditorWrapper.Panel.PerformLayout();
            this._imageEditorWrapper.ResumeLayout(false);
            this._imageEditorWrapper.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureEdit.Properties)).EndInit();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Controls.UserControls.GarvanexTextBox _titleDetailedTextbox;
        private Controls.UserControls.GarvanexWrapper _imageEditorWrapper;
        private Controls.Controls.GarvanexPictureEdit _pictureEdit;
        private Controls.Controls.GarvanexSimpleButton _selectImageButton;
        private Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
    }
}
