using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.Common.TokenEdit;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    partial class RulePropertiesView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RulePropertiesView));
            _header = new GarvanexViewHeaderControl();
            _scrollable = new GarvanexScrollableControl();
            _table = new GarvanexTableLayoutPanel();
            garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            garvanexSimpleButton1 = new GarvanexSimpleButton();
            _classes = new TokenEditButtonBox();
            _type = new GarvanexLabel();
            garvanexLabel5 = new GarvanexLabel();
            garvanexLabel4 = new GarvanexLabel();
            garvanexLabel3 = new GarvanexLabel();
            garvanexLabel2 = new GarvanexLabel();
            _eventId = new GarvanexLookupEditBox2();
            _title = new GarvanexTextBox();
            _source = new GarvanexIconEditBox();
            garvanexLabel1 = new GarvanexLabel();
            garvanexLine1 = new GarvanexLine();
            _bottom = new GarvanexFlowLayoutPanel();
            this._delete = new GarvanexSimpleButton();
            _scrollable.SuspendLayout(); 
            _table.SuspendLayout();
            garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_classes.TokenEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_eventId.LookUpEditProperties).BeginInit(); 
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_source.IconTextEditProperties).BeginInit();
            _bottom.SuspendLayout();
            SuspendLayout();
            // 
            // _header
            // 
            _header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            _header.AllowHtmlString = true;
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = GarvanexViewHeaderControl.ViewHeaderControlMode.Modern;
            _header.IsFormHeader = false;
            _header.Name = "_header";
            // 
            // _scrollable
            // 
            _scrollable.Control = _table;
            _scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            _scrollable.Panel.Controls.Add(_table);
            resources.ApplyResources(_scrollable, "_scrollable");
            _scrollable.Name = "_scrollable";
            _scrollable.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(garvanexTableLayoutPanel1, 1, 4);
            _table.Controls.Add(_type, 1, 0);
            _table.Controls.Add(garvanexLabel5, 0, 0);
            _table.Controls.Add(garvanexLabel4, 0, 4);
            _table.Controls.Add(garvanexLabel3, 0, 3);
            _table.Controls.Add(garvanexLabel2, 0, 2);
            _table.Controls.Add(_eventId, 1, 3);
            _table.Controls.Add(_title, 1, 2);
            _table.Controls.Add(_source, 1, 1);
            _table.Controls.Add(garvanexLabel1, 0, 1);
            _table.Name = "_table";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            garvanexTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
            garvanexTableLayoutPanel1.Controls.Add(garvanexSimpleButton1, 1, 0);
            garvanexTableLayoutPanel1.Controls.Add(_classes, 0, 0);
            garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // garvanexSimpleButton1
            // 
            resources.ApplyResources(garvanexSimpleButton1, "garvanexSimpleButton1");
            garvanexSimpleButton1.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormButtonDark;
            garvanexSimpleButton1.Name = "garvanexSimpleButton1";
            garvanexSimpleButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            garvanexSimpleButton1.Click += new System.EventHandler(this.garvanexSimpleButton1_Click_1);
            // 
            // _classes
            // 
            resources.ApplyResources(_classes, "_classes");
            _classes.DataSource = null;
            _classes.EditMaximumSize = new System.Drawing.Size(0, 0);
            _classes.IsButtonVisible = false;
            _classes.IsCaptionVisible = false;
            _classes.IsDescriptionVisible = false;
            _classes.Items = new Controls.UserControls.TokenItem[0];
            _classes.Name = "_classes";
            _classes.SelectedItems = null;
            _classes.TokenEditProperties.ReadOnly = true;
            _classes.TokenEditProperties.Separators.AddRange(new string[] {
            ",",
            ","});
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            _type.AllowHtmlString = true;
            _type.GarvanexControlProperties.ControlStyle = ControlStyleKind.MultiControl;
            _type.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormLabelDark;
            resources.ApplyResources(_type, "_type");
            _type.Name = "_type";
            // 
            // garvanexLabel5
            // 
            garvanexLabel5.GarvanexControlProperties.ControlStyle = ControlStyleKind.MultiControl;
            garvanexLabel5.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormLabelDark;
            resources.ApplyResources(garvanexLabel5, "garvanexLabel5");
            garvanexLabel5.Name = "garvanexLabel5";
            // 
            // garvanexLabel4
            // 
            garvanexLabel4.GarvanexControlProperties.ControlStyle = ControlStyleKind.MultiControl;
            garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormLabelDark;
            resources.ApplyResources(garvanexLabel4, "garvanexLabel4");
            garvanexLabel4.Name = "garvanexLabel4";
            // 
            // garvanexLabel3
            // 
            garvanexLabel3.GarvanexControlProperties.ControlStyle = ControlStyleKind.MultiControl;
            garvanexLabel3.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormLabelDark;
            resources.ApplyResources(garvanexLabel3, "garvanexLabel3");
            garvanexLabel3.Name = "garvanexLabel3";
            // 
            // garvanexLabel2
            // 
            garvanexLabel2.GarvanexControlProperties.ControlStyle = ControlStyleKind.MultiControl;
            garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormLabelDark;
            resources.ApplyResources(garvanexLabel2, "garvanexLabel2");
            garvanexLabel2.Name = "garvanexLabel2";
            // 
            // _eventId
            // 
            resources.ApplyResources(_eventId, "_eventId");
            _eventId.EditMaximumSize = new System.Drawing.Size(0, 0);
            _eventId.IsCaptionVisible = false;
            _eventId.IsDescriptionVisible = false;
            _eventId.LookUpEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _eventId.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_eventId.LookUpEditProperties.Buttons")))),});
            _eventId.Name = "_eventId";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(0, 0);
            _title.IsCaptionVisible = false;
            _title.IsDescriptionVisible = false;
            _title.Name = "_title";
            _title.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _title.TextEditProperties.ValidateOnEnterKey = true;
            // 
            // _source
            // 
            resources.ApplyResources(_source, "_source");
            _source.EditMaximumSize = new System.Drawing.Size(0, 0);
            _source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _source.IconTextEditProperties.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.False;
            _source.IconTextEditProperties.AutoHeight = ((bool)(resources.GetObject("_source.IconTextEditProperties.AutoHeight")));
            _source.IconTextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _source.IconTextEditProperties.Image = null;
            _source.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _source.IconTextEditProperties.ReadOnly = true;
            _source.IconTextEditProperties.UseReadOnlyAppearance = false;
            _source.IsButtonVisible = false;
            _source.IsCaptionVisible = false;
            _source.IsDescriptionVisible = false;
            _source.Name = "_source";
            // 
            // garvanexLabel1
            // 
            garvanexLabel1.GarvanexControlProperties.ControlStyle = ControlStyleKind.MultiControl;
            garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormLabelDark;
            resources.ApplyResources(garvanexLabel1, "garvanexLabel1");
            garvanexLabel1.Name = "garvanexLabel1";
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(garvanexLine1, "garvanexLine1");
            garvanexLine1.LineWidth = 1;
            garvanexLine1.Name = "garvanexLine1";
            garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottom
            // 
            resources.ApplyResources(_bottom, "_bottom");
            _bottom.Controls.Add(_delete);
            _bottom.GarvanexControlProperties.ControlStyle = ControlStyleKind.JoinedFooter;
            _bottom.Name = "_bottom";
            // 
            // _delete
            // 
            resources.ApplyResources(_delete, "_delete");
            _delete.GarvanexControlProperties.ControlStyle = ControlStyleKind.Main;
            _delete.GarvanexControlProperties.UiStyleConrtollerStyle = Style.FormButtonDark;
            this._delete.Name = "_delete";
            _delete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            //
            // RulePropertiesView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_scrollable);
            Controls.Add(garvanexLine1);
            Controls.Add(_bottom);
            Controls.Add(_header);
            Name = "RulePropertiesView";
            _scrollable.ResumeLayout(false);
            _scrollable.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            garvanexTableLayoutPanel1.ResumeLayout(false);
            garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_classes.TokenEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_eventId.LookUpEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_source.IconTextEditProperties).EndInit();
            _bottom.ResumeLayout(false);
            _bottom.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }
        #endregion

        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _table;
        public GarvanexLookupEditBox2 _eventId;
        private GarvanexTextBox _title;
        private GarvanexViewHeaderControl _header;
        private GarvanexIconEditBox _source;
        protected GarvanexLine garvanexLine1;
        protected GarvanexFlowLayoutPanel _bottom;
        private GarvanexSimpleButton _delete;
        private GarvanexLabel garvanexLabel4;
        private GarvanexLabel garvanexLabel3;
        private GarvanexLabel garvanexLabel2;
        private GarvanexLabel garvanexLabel1;
        private GarvanexLabel garvanexLabel5;
        private GarvanexLabel _type;
        private GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private GarvanexSimpleButton garvanexSimpleButton1;
        private TokenEditButtonBox _classes;
    }
}
