namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
    partial class SubjectLprDetailView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayoutPanel;
        private Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private Garvanex.Controls.UserControls.GarvanexTextBox _pattern;
        private Controls.UserControls.GarvanexCheckBox _mask;
        private Garvanex.Controls.UserControls.GarvanexWrapper _colorWrapper;
        private Garvanex.Controls.Controls.GarvanexSolidColorEdit _color;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Set to true to dispose managed resources; otherwise false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectLprDetailView));
            this._colorWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._color = new Garvanex.Controls.Controls.GarvanexSolidColorEdit();
            this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._mask = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._pattern = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._innerTableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mask.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pattern.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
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
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.Name = "_colorWrapper";
            // 
            // _colorWrapper.Panel
            // 
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            this._colorWrapper.Panel.Controls.Add(this._color);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            // 
            // _color
            // 
            this._color.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._color.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormularEditStyle;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))))});
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
            // 
            // _innerTableLayoutPanel
            // 
            resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
            this._innerTableLayoutPanel.Controls.Add(this._colorWrapper, 0, 1);
            this._innerTableLayoutPanel.Controls.Add(this._mask, 0, 3);
            this._innerTableLayoutPanel.Controls.Add(this._pattern, 0, 2);
            this._innerTableLayoutPanel.Controls.Add(this._title, 0, 0);
            this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
            // 
            // _mask
            // 
            this._mask.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_mask.Appearance.BackColor")));
            this._mask.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._mask, "_mask");
            this._mask.Checked = false;
            this._mask.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_mask.CheckEditProperties.AutoHeight")));
            this._mask.CheckEditProperties.AutoWidth = true;
            this._mask.CheckEditProperties.Caption = resources.GetString("_mask.CheckEditProperties.Caption");
            this._mask.CheckEditProperties.FullFocusRect = true;
            this._mask.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((((((DevExpress.XtraEditors.Controls.CheckStyles.Style2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style1) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style4) 
            | DevExpress.XtraEditors.Controls.CheckStyles.RadioType1) 
            | DevExpress.XtraEditors.Controls.CheckStyles.RadioType2) 
            | DevExpress.XtraEditors.Controls.CheckStyles.RadioType3)));
            this._mask.IsDescriptionVisible = true;
            this._mask.Name = "_mask";
            // 
            // _pattern
            // 
            resources.ApplyResources(this._pattern, "_pattern");
            this._pattern.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pattern.Name = "_pattern";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // SubjectLprDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SubjectLprDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._innerTableLayoutPanel.ResumeLayout(false);
            this._innerTableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mask.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pattern.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
