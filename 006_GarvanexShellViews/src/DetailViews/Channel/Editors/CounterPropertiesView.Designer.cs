namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
	partial class CounterPropertiesView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CounterPropertiesView));
			DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			this._colorWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
			this._color = new Garvanex.Controls.Controls.GarvanexSolidColorEdit();
			this._opacityWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
			this._opacity = new Garvanex.Controls.Controls.GarvanexTrackBarControl();
			this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._fontSize = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._changeLinkedResource = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._resourceId = new Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl();
			this._opacityLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._colorLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._textLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._type = new Garvanex.Controls.Controls.GarvanexLabel();
			this._typeLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._resourceLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._fontNameLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._fontSizeLabel = new Garvanex.Controls.Controls.GarvanexLabel();
			this._fontName = new Garvanex.Controls.Controls.GarvanexFontEdit();
			this._textTable = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._textCheckEdit = new Garvanex.Controls.Controls.GarvanexCheckEdit();
			this._text = new Garvanex.Controls.Controls.GarvanexTextEdit();
			this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
			this._bottom = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._delete = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this.Panel = new System.Windows.Forms.Panel();
			this._colorWrapper.Panel.SuspendLayout();
			this._colorWrapper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
			this._opacityWrapper.Panel.SuspendLayout();
			this._opacityWrapper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._opacity)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._opacity.Properties)).BeginInit();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._fontSize.TextEditProperties)).BeginInit();
			this.garvanexTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._resourceId).Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._fontName.Properties)).BeginInit();
			this._textTable.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._textCheckEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._text.Properties)).BeginInit();
			this._bottom.SuspendLayout();
			this.SuspendLayout();
			// 
			// _header
			// 
			this._header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._header.AllowHtmlString = true;
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.DrawLine = true;
			this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Detail;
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
			this._colorWrapper.Panel.Controls.Add(this._color);
			this._colorWrapper.Panel.Name = "Panel";
			this._colorWrapper.PanelDockStyle = null;
			// 
			// _color
			// 
			((Garvanex.Controls.Controls.GarvanexColorEdit)this._color).GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			((Garvanex.Controls.Controls.GarvanexColorEdit)this._color).GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._color, "_color");
			this._color.Name = "_color";
			this._color.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))), resources.GetString("_color.Properties.Buttons1"), ((int)(resources.GetObject("_color.Properties.Buttons2"))), ((bool)(resources.GetObject("_color.Properties.Buttons3"))), ((bool)(resources.GetObject("_color.Properties.Buttons4"))), ((bool)(resources.GetObject("_color.Properties.Buttons5"))), ((DevExpress.XtraEditors.ImageLocation)(resources.GetObject("_color.Properties.Buttons6"))), ((System.Drawing.Image)(resources.GetObject("_color.Properties.Buttons7"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, resources.GetString("_color.Properties.Buttons8"), resources.GetObject("_color.Properties.Buttons9"), ((DevExpress.Utils.SuperToolTip)(resources.GetObject("_color.Properties.Buttons10"))), ((bool)(resources.GetObject("_color.Properties.Buttons11"))))});
			this._color.Properties.IsInstantUpdate = false;
			this._color.Properties.UseChangedBackColor = true;
			// 
			// _opacityWrapper
			// 
			resources.ApplyResources(this._opacityWrapper, "_opacityWrapper");
			this._opacityWrapper.IsCaptionVisible = false;
			this._opacityWrapper.IsDescriptionVisible = false;
			this._opacityWrapper.Name = "_opacityWrapper";
			// 
			// _opacityWrapper.Panel
			// 
			resources.ApplyResources(this._opacityWrapper.Panel, "_opacityWrapper.Panel");
			this._opacityWrapper.Panel.Controls.Add(this._opacity);
			this._opacityWrapper.Panel.Name = "Panel";
			this._opacityWrapper.PanelDockStyle = null;
			// 
			// _opacity
			// 
			resources.ApplyResources(this._opacity, "_opacity");
			this._opacity.Name = "_opacity";
			this._opacity.Properties.AutoSize = false;
			this._opacity.Properties.LabelAppearance.Options.UseTextOptions = true;
			this._opacity.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			this._opacity.Properties.LargeChange = 51;
			this._opacity.Properties.LookAndFeel.SkinName = "GARVANEX Default";
			this._opacity.Properties.Maximum = 255;
			this._opacity.Properties.ShowValueToolTip = true;
			this._opacity.Properties.TickFrequency = 51;
			this._opacity.Value = 1;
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
			this._table.Controls.Add(this._fontSize, 1, 5);
			this._table.Controls.Add(this.garvanexTableLayoutPanel1, 1, 6);
			this._table.Controls.Add(this._opacityLabel, 0, 3);
			this._table.Controls.Add(this._colorLabel, 0, 2);
			this._table.Controls.Add(this._textLabel, 0, 1);
			this._table.Controls.Add(this._type, 1, 0);
			this._table.Controls.Add(this._typeLabel, 0, 0);
			this._table.Controls.Add(this._opacityWrapper, 1, 3);
			this._table.Controls.Add(this._colorWrapper, 1, 2);
			this._table.Controls.Add(this._resourceLabel, 0, 6);
			this._table.Controls.Add(this._fontNameLabel, 0, 4);
			this._table.Controls.Add(this._fontSizeLabel, 0, 5);
			this._table.Controls.Add(this._fontName, 1, 4);
			this._table.Controls.Add(this._textTable, 1, 1);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _fontSize
			// 
			resources.ApplyResources(this._fontSize, "_fontSize");
			this._fontSize.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._fontSize.IsCaptionVisible = false;
			this._fontSize.IsDescriptionVisible = false;
			this._fontSize.Name = "_fontSize";
			this._fontSize.TextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._fontSize.TextEditProperties.UseChangedBackColor = true;
			// 
			// garvanexTableLayoutPanel1
			// 
			resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
			this.garvanexTableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.garvanexTableLayoutPanel1.Controls.Add(this._changeLinkedResource, 1, 0);
			this.garvanexTableLayoutPanel1.Controls.Add(this._resourceId, 0, 0);
			this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
			this.garvanexTableLayoutPanel1.LineWidth = 0F;
			this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
			// 
			// _changeLinkedResource
			// 
			resources.ApplyResources(this._changeLinkedResource, "_changeLinkedResource");
			this._changeLinkedResource.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			this._changeLinkedResource.Name = "_changeLinkedResource";
			this._changeLinkedResource.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// _resourceId
			// 
			this._resourceId.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._resourceId.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._resourceId, "_resourceId");
			this._resourceId.Name = "_resourceId";
			((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._resourceId).Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._resourceId).Properties.Image = null;
			((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._resourceId).Properties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			// 
			// _opacityLabel
			// 
			this._opacityLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._opacityLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._opacityLabel, "_opacityLabel");
			this._opacityLabel.Name = "_opacityLabel";
			// 
			// _colorLabel
			// 
			this._colorLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._colorLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._colorLabel, "_colorLabel");
			this._colorLabel.Name = "_colorLabel";
			// 
			// _textLabel
			// 
			this._textLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._textLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._textLabel, "_textLabel");
			this._textLabel.Name = "_textLabel";
			// 
			// _type
			// 
			this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._type.AllowHtmlString = true;
			this._type.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._type.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._type, "_type");
			this._type.Name = "_type";
			// 
			// _typeLabel
			// 
			this._typeLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._typeLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._typeLabel, "_typeLabel");
			this._typeLabel.Name = "_typeLabel";
			// 
			// _resourceLabel
			// 
			this._resourceLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._resourceLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._resourceLabel, "_resourceLabel");
			this._resourceLabel.Name = "_resourceLabel";
			// 
			// _fontNameLabel
			// 
			this._fontNameLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._fontNameLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._fontNameLabel, "_fontNameLabel");
			this._fontNameLabel.Name = "_fontNameLabel";
			// 
			// _fontSizeLabel
			// 
			this._fontSizeLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._fontSizeLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			resources.ApplyResources(this._fontSizeLabel, "_fontSizeLabel");
			this._fontSizeLabel.Name = "_fontSizeLabel";
			// 
			// _fontName
			// 
			this._fontName.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._fontName.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._fontName, "_fontName");
			this._fontName.Name = "_fontName";
			this._fontName.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._fontName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_fontName.Properties.Buttons"))))});
			this._fontName.Properties.UseChangedBackColor = true;
			// 
			// _textTable
			// 
			resources.ApplyResources(this._textTable, "_textTable");
			this._textTable.Controls.Add(this._textCheckEdit, 0, 0);
			this._textTable.Controls.Add(this._text, 1, 0);
			this._textTable.LineColor = System.Drawing.Color.Empty;
			this._textTable.LineWidth = 0F;
			this._textTable.Name = "_textTable";
			// 
			// _textCheckEdit
			// 
			this._textCheckEdit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._textCheckEdit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._textCheckEdit, "_textCheckEdit");
			this._textCheckEdit.Name = "_textCheckEdit";
			this._textCheckEdit.Properties.Caption = resources.GetString("_textCheckEdit.Properties.Caption");
			this._textCheckEdit.Properties.GlyphAlignment = ((DevExpress.Utils.HorzAlignment)(resources.GetObject("_textCheckEdit.Properties.GlyphAlignment")));
			// 
			// _text
			// 
			this._text.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DetailView;
			this._text.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Editor;
			resources.ApplyResources(this._text, "_text");
			this._text.Name = "_text";
			this._text.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._text.Properties.NullValuePrompt = resources.GetString("_text.Properties.NullValuePrompt");
			this._text.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_text.Properties.NullValuePromptShowForEmptyValue")));
			this._text.Properties.ShowNullValuePromptWhenFocused = true;
			this._text.Properties.UseChangedBackColor = true;
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
			this.garvanexLine1.LineWidth = 1;
			this.garvanexLine1.Name = "garvanexLine1";
			this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _bottom
			// 
			resources.ApplyResources(this._bottom, "_bottom");
			this._bottom.Controls.Add(this._delete);
			this._bottom.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BottomPanel;
			this._bottom.Name = "_bottom";
			// 
			// _delete
			// 
			resources.ApplyResources(this._delete, "_delete");
			this._delete.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DeleteButton;
			this._delete.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
			this._delete.Name = "_delete";
			this._delete.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// Panel
			// 
			resources.ApplyResources(this.Panel, "Panel");
			this.Panel.Name = "Panel";
			// 
			// CounterPropertiesView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this.garvanexLine1);
			this.Controls.Add(this._bottom);
			this.Controls.Add(this._header);
			this.Name = "CounterPropertiesView";
			this._colorWrapper.Panel.ResumeLayout(false);
			this._colorWrapper.ResumeLayout(false);
			this._colorWrapper.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
			this._opacityWrapper.Panel.ResumeLayout(false);
			this._opacityWrapper.Panel.PerformLayout();
			this._opacityWrapper.ResumeLayout(false);
			this._opacityWrapper.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._opacity.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._opacity)).EndInit();
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._fontSize.TextEditProperties)).EndInit();
			this.garvanexTableLayoutPanel1.ResumeLayout(false);
			this.garvanexTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._resourceId).Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._fontName.Properties)).EndInit();
			this._textTable.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this._textCheckEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._text.Properties)).EndInit();
			this._bottom.ResumeLayout(false);
			this._bottom.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
		private Garvanex.Controls.UserControls.GarvanexWrapper _colorWrapper;
		private Garvanex.Controls.Controls.GarvanexSolidColorEdit _color;
		protected Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
		protected Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _bottom;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _delete;
		private Garvanex.Controls.Controls.GarvanexLabel _typeLabel;
		private Garvanex.Controls.Controls.GarvanexLabel _opacityLabel;
		private Garvanex.Controls.Controls.GarvanexLabel _colorLabel;
		private Garvanex.Controls.Controls.GarvanexLabel _textLabel;
		private Garvanex.Controls.Controls.GarvanexLabel _type;
		private Garvanex.Controls.UserControls.GarvanexWrapper _opacityWrapper;
		private Garvanex.Controls.Controls.GarvanexTrackBarControl _opacity;
		private System.Windows.Forms.Panel Panel;
		private Garvanex.Controls.Controls.GarvanexLabel _resourceLabel;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _changeLinkedResource;
		private Garvanex.Controls.Controls.GarvanexIconTextEdit _resourceId;
		private Garvanex.Controls.Controls.GarvanexLabel _fontNameLabel;
		private Garvanex.Controls.Controls.GarvanexLabel _fontSizeLabel;
		private Garvanex.Controls.UserControls.GarvanexTextBox _fontSize;
		private Garvanex.Controls.Controls.GarvanexFontEdit _fontName;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _textTable;
		private Garvanex.Controls.Controls.GarvanexCheckEdit _textCheckEdit;
		private Garvanex.Controls.Controls.GarvanexTextEdit _text;
	}
}
