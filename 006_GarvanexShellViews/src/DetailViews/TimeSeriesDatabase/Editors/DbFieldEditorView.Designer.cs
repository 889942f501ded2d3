namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Editors
{
	partial class DbFieldEditorView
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DbFieldEditorView));
			this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._alias = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._table = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
			this._dataType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox2();
			this._isList = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._displayName = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
			this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
			this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._alias.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._table.LookUpEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._dataType.LookUpEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._isList.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._displayName.TextEditProperties)).BeginInit();
			this._commandFlowLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _scrollable
			// 
			this._scrollable.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			// 
			// _scrollable.Panel
			// 
			this._scrollable.Panel.Controls.Add(this._innerTableLayout);
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(this._alias, 0, 2);
			this._innerTableLayout.Controls.Add(this._table, 0, 1);
			this._innerTableLayout.Controls.Add(this._dataType, 0, 3);
			this._innerTableLayout.Controls.Add(this._isList, 0, 4);
			this._innerTableLayout.Controls.Add(this._displayName, 0, 0);
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _alias
			// 
			resources.ApplyResources(this._alias, "_alias");
			this._alias.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._alias.Name = "_alias";
			// 
			// _alias.TextEditProperties
			// 
			this._alias.TextEditProperties.UseChangedBackColor = true;
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.EditMaximumSize = new System.Drawing.Size(0, 0);
			// 
			// _table.LookUpEditProperties
			// 
			this._table.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_table.LookUpEditProperties.AutoHeight")));
			this._table.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_table.LookUpEditProperties.Buttons"))))});
			this._table.LookUpEditProperties.HandleEmptyText = true;
			this._table.LookUpEditProperties.HandleNotInList = true;
			this._table.LookUpEditProperties.UseChangedBackColor = true;
			this._table.Name = "_table";
			// 
			// _dataType
			// 
			resources.ApplyResources(this._dataType, "_dataType");
			this._dataType.EditMaximumSize = new System.Drawing.Size(0, 0);
			// 
			// _dataType.LookUpEditProperties
			// 
			this._dataType.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_dataType.LookUpEditProperties.AutoHeight")));
			this._dataType.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_dataType.LookUpEditProperties.Buttons"))))});
			this._dataType.LookUpEditProperties.HandleEmptyText = true;
			this._dataType.LookUpEditProperties.HandleNotInList = true;
			this._dataType.LookUpEditProperties.UseChangedBackColor = true;
			this._dataType.Name = "_dataType";
			// 
			// _isList
			// 
			this._isList.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isList.Appearance.BackColor")));
			this._isList.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._isList, "_isList");
			this._isList.Checked = false;
			// 
			// _isList.CheckEditProperties
			// 
			this._isList.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isList.CheckEditProperties.AutoHeight")));
			this._isList.CheckEditProperties.AutoWidth = true;
			this._isList.CheckEditProperties.Caption = resources.GetString("_isList.CheckEditProperties.Caption");
			this._isList.CheckEditProperties.FullFocusRect = true;
			this._isList.CheckEditProperties.UseChangedBackColor = true;
			this._isList.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Style3DVertical)));
			this._isList.IsDescriptionVisible = true;
			this._isList.Name = "_isList";
			// 
			// _displayName
			// 
			resources.ApplyResources(this._displayName, "_displayName");
			this._displayName.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._displayName.Name = "_displayName";
			// 
			// _displayName.TextEditProperties
			// 
			this._displayName.TextEditProperties.UseChangedBackColor = true;
			// 
			// _botomLine
			// 
			resources.ApplyResources(this._botomLine, "_botomLine");
			this._botomLine.LineWidth = 1;
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _commandFlowLayout
			// 
			resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
			this._commandFlowLayout.Controls.Add(this._apply);
			this._commandFlowLayout.Controls.Add(this._cancel);
			// 
			// _commandFlowLayout.GarvanexControlProperties
			// 
			this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentBackGroundStyle;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			// 
			// _apply.GarvanexControlProperties
			// 
			this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AcceptCommandButtonStyle;
			// 
			// _apply.GarvanexControlProperties
			// 
			this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			// 
			// _cancel.GarvanexControlProperties
			// 
			this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.AcceptCommandButtonStyle;
			// 
			// _cancel.GarvanexControlProperties
			// 
			this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
			this._cancel.Name = "_cancel";
			this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
			this.garvanexLine1.LineWidth = 1;
			this.garvanexLine1.Name = "garvanexLine1";
			this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._caption);
			// 
			// _leftActionLayout.GarvanexControlProperties
			// 
			this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TransparentBackGroundStyle;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			resources.ApplyResources(this._caption, "_caption");
			// 
			// _caption.GarvanexControlProperties
			// 
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionLabelStyle;
			// 
			// _caption.GarvanexControlProperties
			// 
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
			this._caption.Name = "_caption";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._botomLine);
			this.Controls.Add(this._commandFlowLayout);
			this.Controls.Add(this.garvanexLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "DbFieldEditorView";
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._alias.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._table.LookUpEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._dataType.LookUpEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._isList.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._displayName.TextEditProperties)).EndInit();
			this._commandFlowLayout.ResumeLayout(false);
			this._commandFlowLayout.PerformLayout();
			this._leftActionLayout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

    private Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
    private Controls.Controls.GarvanexLabel _caption;
    private Controls.UserControls.GarvanexLine garvanexLine1;
    private Controls.Controls.GarvanexScrollableControl _scrollable;
    private Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
    private Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
    private Controls.Controls.GarvanexSimpleButton _apply;
    private Controls.Controls.GarvanexSimpleButton _cancel;
    private Controls.UserControls.GarvanexLine _botomLine;
    private Controls.UserControls.GarvanexTextBox _displayName;
    private Controls.UserControls.GarvanexCheckBox _isList;
    private Controls.UserControls.GarvanexLookupEditBox2 _dataType;
    private Controls.UserControls.GarvanexLookupEditBox2 _table;
    private Controls.UserControls.GarvanexTextBox _alias;
  }
}
