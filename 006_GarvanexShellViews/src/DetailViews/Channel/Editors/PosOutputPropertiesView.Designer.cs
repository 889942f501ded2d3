namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    using Garvanex.Shell.Properties;

    public partial class PosOutputPropertiesView
    {
        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PosOutputPropertiesView));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
            this._colorWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this._textColor = new Garvanex.Controls.Controls.GarvanexSolidColorEdit();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._changeDataSource = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._dataSource = new Garvanex.Controls.Controls.GarvanexIconTextEdit();
            this._dataId = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._timeout = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._lineCount = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this.garvanexLabel2 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._type = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel5 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this.garvanexLabel3 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel6 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel7 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.Panel = new System.Windows.Forms.Panel();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textColor.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSource.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataId.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeout.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineCount.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._header.AllowHtmlString = true;
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Header2;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.IsCaptionVisible = false;
            this._colorWrapper.IsDescriptionVisible = false;
            this._colorWrapper.Name = "_colorWrapper";
            // 
            // _colorWrapper.Panel
            // 
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            this._colorWrapper.Panel.Controls.Add(this._textColor);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            // 
            // _textColor
            // 
            this._textColor.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this._textColor.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Inputbox;
            resources.ApplyResources(this._textColor, "_textColor");
            this._textColor.Name = "_textColor";
            this._textColor.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._textColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_textColor.Properties.Buttons"))), resources.GetString("_textColor.Properties.Buttons1"), ((int)(resources.GetObject("_textColor.Properties.Buttons2"))), ((bool)(resources.GetObject("_textColor.Properties.Buttons3"))), ((bool)(resources.GetObject("_textColor.Properties.Buttons4"))), ((bool)(resources.GetObject("_textColor.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("_textColor.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("_textColor.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("_textColor.Properties.Buttons8"), resources.GetObject("_textColor.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("_textColor.Properties.Buttons10"))), ((bool)(resources.GetObject("_textColor.Properties.Buttons11"))))});
            this._textColor.Properties.IsInstantUpdate = false;
            this._textColor.Properties.UseChangedBackColor = true;
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this.garvanexTableLayoutPanel1, 1, 5);
            this._table.Controls.Add(this._dataId, 1, 6);
            this._table.Controls.Add(this._timeout, 1, 3);
            this._table.Controls.Add(this._lineCount, 1, 2);
            this._table.Controls.Add(this.garvanexLabel2, 0, 4);
            this._table.Controls.Add(this.garvanexLabel1, 0, 1);
            this._table.Controls.Add(this._type, 1, 0);
            this._table.Controls.Add(this.garvanexLabel5, 0, 0);
            this._table.Controls.Add(this._title, 1, 1);
            this._table.Controls.Add(this._colorWrapper, 1, 4);
            this._table.Controls.Add(this.garvanexLabel3, 0, 2);
            this._table.Controls.Add(this.garvanexLabel4, 0, 3);
            this._table.Controls.Add(this.garvanexLabel6, 0, 5);
            this._table.Controls.Add(this.garvanexLabel7, 0, 6);
            this._table.Name = "_table";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            this.garvanexTableLayoutPanel1.Controls.Add(this._changeDataSource, 1, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._dataSource, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _changeDataSource
            // 
            resources.ApplyResources(this._changeDataSource, "_changeDataSource");
            this._changeDataSource.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Flat2;
            this._changeDataSource.Name = "_changeDataSource";
            this._changeDataSource.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _dataSource
            // 
            this._dataSource.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this._dataSource.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Inputbox;
            resources.ApplyResources(this._dataSource, "_dataSource");
            this._dataSource.Name = "_dataSource";
            this._dataSource.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._dataSource.Properties.Image = null;
            this._dataSource.Properties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            // 
            // _dataId
            // 
            resources.ApplyResources(this._dataId, "_dataId");
            this._dataId.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._dataId.IsCaptionVisible = false;
            this._dataId.IsDescriptionVisible = false;
            this._dataId.Name = "_dataId";
            this._dataId.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._dataId.TextEditProperties.UseChangedBackColor = true;
            // 
            // _timeout
            // 
            resources.ApplyResources(this._timeout, "_timeout");
            this._timeout.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._timeout.IsCaptionVisible = false;
            this._timeout.IsDescriptionVisible = false;
            this._timeout.Name = "_timeout";
            this._timeout.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._timeout.TextEditProperties.UseChangedBackColor = true;
            // 
            // _lineCount
            // 
            resources.ApplyResources(this._lineCount, "_lineCount");
            this._lineCount.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._lineCount.IsCaptionVisible = false;
            this._lineCount.IsDescriptionVisible = false;
            this._lineCount.Name = "_lineCount";
            this._lineCount.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._lineCount.TextEditProperties.UseChangedBackColor = true;
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel2, "garvanexLabel2");
            this.garvanexLabel2.Name = "garvanexLabel2";
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._type.AllowHtmlString = true;
            this._type.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this._type.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._type, "_type");
            this._type.Name = "_type";
            // 
            // garvanexLabel5
            // 
            this.garvanexLabel5.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel5.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel5, "garvanexLabel5");
            this.garvanexLabel5.Name = "garvanexLabel5";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._title.IsCaptionVisible = false;
            this._title.IsDescriptionVisible = false;
            this._title.Name = "_title";
            this._title.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._title.TextEditProperties.UseChangedBackColor = true;
            // 
            // garvanexLabel3
            // 
            this.garvanexLabel3.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel3.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel3, "garvanexLabel3");
            this.garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // garvanexLabel6
            // 
            this.garvanexLabel6.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel6.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel6, "garvanexLabel6");
            this.garvanexLabel6.Name = "garvanexLabel6";
            // 
            // garvanexLabel7
            // 
            this.garvanexLabel7.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Attachared;
            this.garvanexLabel7.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this.garvanexLabel7, "garvanexLabel7");
            this.garvanexLabel7.Name = "garvanexLabel7";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // PosOutputPropertiesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this._header);
            this.Name = "PosOutputPropertiesView";
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._textColor.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._dataSource.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dataId.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._timeout.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._lineCount.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Controls

        private System.ComponentModel.IContainer components;
        private Controls.UserControls.GarvanexViewHeaderControl _header;
        private Controls.UserControls.GarvanexWrapper _colorWrapper;
        private Controls.Controls.GarvanexSolidColorEdit _textColor;
        private Controls.Controls.GarvanexScrollableControl _scrollable;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexTextBox _dataId;
        private Controls.Controls.GarvanexLabel _type;
        private Controls.UserControls.GarvanexTextBox _timeout;
        private Controls.UserControls.GarvanexTextBox _lineCount;
        private Controls.Controls.GarvanexLabel garvanexLabel2;
        private Controls.Controls.GarvanexLabel garvanexLabel1;
        private Controls.Controls.GarvanexLabel garvanexLabel5;
        private Controls.UserControls.GarvanexTextBox _title;
        private Controls.Controls.GarvanexLabel garvanexLabel3;
        private Controls.Controls.GarvanexLabel garvanexLabel4;
        private Controls.Controls.GarvanexLabel garvanexLabel6;
        private Controls.Controls.GarvanexLabel garvanexLabel7;
        private System.Windows.Forms.Panel Panel;
        private Controls.Controls.GarvanexSimpleButton _changeDataSource;
        private Controls.Controls.GarvanexIconTextEdit _dataSource;
        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        #endregion
    }
}
