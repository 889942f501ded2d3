namespace Garvanex.Shell.Views.Common.Log
{
	partial class LogView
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
			this._treeList = new Garvanex.Controls.Grids.CustomTreeList.GarvanexTreeList2();
			this._textColumn = new Garvanex.Controls.Grids.CustomTreeList.GarvanexTreeListColumn();
			this._memoEdit = new Garvanex.Controls.Editors.GlyphSkinnedMemoEdit.RepositoryItemGlyphSkinnedMemoEdit();
			this._header = new Garvanex.Controls.UserControls.GarvanexViewHeaderControl();
			((System.ComponentModel.ISupportInitialize)(this._treeList)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._memoEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// _treeList
			// 
			this._treeList.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
			this._treeList.Appearance.Empty.Options.UseBackColor = true;
			this._treeList.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._treeList.Appearance.FocusedRow.Options.UseBackColor = true;
			this._treeList.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
			this._treeList.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
			this._treeList.Appearance.HeaderPanel.Options.UseFont = true;
			this._treeList.Appearance.HeaderPanel.Options.UseForeColor = true;
			this._treeList.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._treeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
			this._treeList.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
			this._treeList.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
			this._treeList.Appearance.Row.Options.UseBackColor = true;
			this._treeList.Appearance.Row.Options.UseFont = true;
			this._treeList.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
			this._treeList.Appearance.SelectedRow.Options.UseBackColor = true;
			this._treeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._textColumn});
			this._treeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this._treeList.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
			this._treeList.IsHotTrackEnabled = true;
			this._treeList.KeyFieldName = "Id";
			this._treeList.Location = new System.Drawing.Point(0, 51);
			this._treeList.Name = "_treeList";
			this._treeList.OptionsBehavior.AllowCopyToClipboard = false;
			this._treeList.OptionsBehavior.AutoPopulateColumns = false;
			this._treeList.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
			this._treeList.OptionsBehavior.Editable = false;
			this._treeList.OptionsBehavior.PopulateServiceColumns = true;
			this._treeList.OptionsBehavior.ReadOnly = true;
			this._treeList.OptionsCustomization.AllowBandMoving = false;
			this._treeList.OptionsCustomization.AllowColumnMoving = false;
			this._treeList.OptionsCustomization.AllowQuickHideColumns = false;
			this._treeList.OptionsCustomization.ShowBandsInCustomizationForm = false;
			this._treeList.OptionsFilter.AllowFilterEditor = false;
			this._treeList.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
			this._treeList.OptionsLayout.AddNewColumns = false;
			this._treeList.OptionsMenu.EnableColumnMenu = false;
			this._treeList.OptionsMenu.EnableFooterMenu = false;
			this._treeList.OptionsMenu.ShowAutoFilterRowItem = false;
			this._treeList.OptionsNavigation.AutoMoveRowFocus = true;
			this._treeList.OptionsNavigation.UseTabKey = true;
			this._treeList.OptionsSelection.EnableAppearanceFocusedCell = false;
			this._treeList.OptionsView.AllowGlyphSkinning = true;
			this._treeList.OptionsView.AllowHtmlDrawHeaders = true;
			this._treeList.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
			this._treeList.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
			this._treeList.OptionsView.ShowColumns = false;
			this._treeList.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
			this._treeList.OptionsView.ShowHorzLines = false;
			this._treeList.OptionsView.ShowIndicator = false;
			this._treeList.OptionsView.ShowVertLines = false;
			this._treeList.ParentFieldName = "ParentId";
			this._treeList.PreviewFieldName = "Preview";
			this._treeList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._memoEdit});
			this._treeList.RowHeight = 32;
			this._treeList.Size = new System.Drawing.Size(909, 424);
			this._treeList.TabIndex = 0;
			// 
			// _textColumn
			// 
			this._textColumn.Caption = "TEXT";
			this._textColumn.ColumnEdit = this._memoEdit;
			this._textColumn.FieldName = "Text";
			this._textColumn.Name = "_textColumn";
			this._textColumn.OptionsFilter.AllowAutoFilter = false;
			this._textColumn.OptionsFilter.AllowFilter = false;
			this._textColumn.Visible = true;
			this._textColumn.VisibleIndex = 0;
			// 
			// _memoEdit
			// 
			this._memoEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
			this._memoEdit.Name = "_memoEdit";
			// 
			// _header
			// 
			this._header.AutoSize = true;
			this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._header.ControlPanel.AutoSize = true;
			this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
			this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
			this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
			this._header.ControlPanel.Name = "Panel";
			this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
			this._header.ControlPanel.TabIndex = 17;
			this._header.Dock = System.Windows.Forms.DockStyle.Top;
			this._header.DrawLine = new bool?(true);
			this._header.IsFormHeader = true;
			this._header.Location = new System.Drawing.Point(0, 0);
			this._header.Margin = new System.Windows.Forms.Padding(0);
			this._header.Name = "_header";
			this._header.Size = new System.Drawing.Size(909, 51);
			this._header.TabIndex = 1;
			this._header.Text = "Log entries";
			// 
			// LogView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._treeList);
			this.Controls.Add(this._header);
			this.Name = "LogView";
			this.Size = new System.Drawing.Size(909, 475);
			((System.ComponentModel.ISupportInitialize)(this._treeList)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._memoEdit)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private Garvanex.Controls.Grids.CustomTreeList.GarvanexTreeList2 _treeList;
		private Garvanex.Controls.Grids.CustomTreeList.GarvanexTreeListColumn _textColumn;
		private Garvanex.Controls.Editors.GlyphSkinnedMemoEdit.RepositoryItemGlyphSkinnedMemoEdit _memoEdit;
		private Garvanex.Controls.UserControls.GarvanexViewHeaderControl _header;
	}
}
