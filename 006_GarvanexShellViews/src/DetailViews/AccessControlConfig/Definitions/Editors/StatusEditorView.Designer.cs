using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
	public partial class StatusEditorView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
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
            this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
            this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._title = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._showInMonitor = new Garvanex.Controls.Controls.GarvanexCheckEdit();
            this.garvanexLabel2 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._titleCaption = new Garvanex.Controls.Controls.GarvanexLabel();
            this._type = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel5 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._severity = new Garvanex.Controls.UserControls.GarvanexGridLookupEditBox2();
            this._bottom = new Garvanex.Controls.Controls.GarvanexPanel();
            this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
            this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._leftActionLayout.SuspendLayout();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._showInMonitor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._severity.GridLookupEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottom)).BeginInit();
            this._bottom.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BottomButtonBar;
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(5);
            this._leftActionLayout.Size = new System.Drawing.Size(500, 30);
            this._leftActionLayout.TabIndex = 4;
            // 
            // _caption
            // 
            this._caption.AutoEllipsis = true;
            this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Header4;
            this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Header3;
            this._caption.Location = new System.Drawing.Point(8, 8);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(17, 13);
            this._caption.TabIndex = 2;
            this._caption.Text = "Edit Error Code";
            // 
            // garvanexLine1
            // 
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Location = new System.Drawing.Point(0, 30);
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.garvanexLine1.Size = new System.Drawing.Size(500, 2);
            this.garvanexLine1.TabIndex = 5;
            // 
            // _scrollable
            // 
            this._scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollable.BackColor = System.Drawing.Color.Transparent;
            this._scrollable.Location = new System.Drawing.Point(0, 32);
            this._scrollable.Name = "_scrollable";
            // 
            // _scrollable.Panel
            // 
            this._scrollable.Panel.Controls.Add(this._table);
            this._scrollable.Panel.Controls.Add(this._bottom);
            this._scrollable.Panel.Padding = new System.Windows.Forms.Padding(10);
            this._scrollable.Size = new System.Drawing.Size(500, 268);
            this._scrollable.TabIndex = 6;
            // 
            // _table
            // 
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Controls.Add(this._title, 1, 1);
            this._table.Controls.Add(this._severity, 1, 3);
            this._table.Controls.Add(this._showInMonitor, 1, 2);
            this._table.Controls.Add(this.garvanexLabel2, 0, 3);
            this._table.Controls.Add(this._titleCaption, 0, 1);
            this._table.Controls.Add(this._type, 1, 0);
            this._table.Controls.Add(this.garvanexLabel5, 0, 0);
            this._table.Controls.Add(this.garvanexLabel4, 0, 2);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.Location = new System.Drawing.Point(10, 10);
            this._table.MinimumSize = new System.Drawing.Size(300, 0);
            this._table.Name = "_table";
            this._table.Size = new System.Drawing.Size(472, 204);
            this._table.TabIndex = 0;
            // 
            // _title
            // 
            this._title.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextEditReadOnlyText;
            this._title.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextReadOnly;
            this._title.Location = new System.Drawing.Point(61, 33);
            this._title.Name = "_title";
            this._title.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._title.Properties.ReadOnly = true;
            this._title.Properties.UseReadOnlyAppearance = false;
            this._title.Size = new System.Drawing.Size(134, 13);
            this._title.TabIndex = 19;
            // 
            // _severity
            // 
            this._severity.IsCaptionVisible = false;
            this._severity.IsDescriptionVisible = false;
            this._severity.Location = new System.Drawing.Point(61, 62);
            this._severity.Name = "_severity";
            this._severity.GridLookupEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._severity.GridLookupEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._severity.GridLookupEditProperties.IsInstantUpdate = false;
            this._severity.GridLookupEditProperties.MaxRows = 10;
            this._severity.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._severity.Size = new System.Drawing.Size(134, 13);
            this._severity.TabIndex = 25;
            // 
            // _showInMonitor
            // 
            this._showInMonitor.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._showInMonitor.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextReadOnly;
            this._showInMonitor.Location = new System.Drawing.Point(61, 47);
            this._showInMonitor.Name = "_showInMonitor";
            this._showInMonitor.Properties.Caption = "Visible in monitor view and alarm actions";
            this._showInMonitor.Properties.GlyphAlignment = DevExpress.Utils.HorzAlignment.Near;
            this._showInMonitor.Size = new System.Drawing.Size(134, 13);
            this._showInMonitor.TabIndex = 24;
            // 
            // garvanexLabel2
            // 
            this.garvanexLabel2.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this.garvanexLabel2.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Text;
            this.garvanexLabel2.Location = new System.Drawing.Point(0, 62);
            this.garvanexLabel2.Name = "garvanexLabel2";
            this.garvanexLabel2.Size = new System.Drawing.Size(53, 13);
            this.garvanexLabel2.TabIndex = 26;
            this.garvanexLabel2.Text = "Severity";
            // 
            // _titleCaption
            // 
            this._titleCaption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._titleCaption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Text;
            this._titleCaption.Location = new System.Drawing.Point(0, 33);
            this._titleCaption.Name = "_titleCaption";
            this._titleCaption.Size = new System.Drawing.Size(25, 13);
            this._titleCaption.TabIndex = 27;
            this._titleCaption.Text = "Title";
            // 
            // _type
            // 
            this._type.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.False;
            this._type.AllowHtmlString = true;
            this._type.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this._type.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextBold;
            this._type.Location = new System.Drawing.Point(61, 4);
            this._type.Name = "_type";
            this._type.Size = new System.Drawing.Size(10, 13);
            this._type.TabIndex = 25;
            this._type.Text = "<TYPE>";
            // 
            // garvanexLabel5
            // 
            this.garvanexLabel5.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this.garvanexLabel5.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Text;
            this.garvanexLabel5.Location = new System.Drawing.Point(0, 4);
            this.garvanexLabel5.Name = "garvanexLabel5";
            this.garvanexLabel5.Size = new System.Drawing.Size(24, 13);
            this.garvanexLabel5.TabIndex = 28;
            this.garvanexLabel5.Text = "Type";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Text;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Text;
            this.garvanexLabel4.Location = new System.Drawing.Point(0, 47);
            this.garvanexLabel4.Name = "garvanexLabel4";
            this.garvanexLabel4.Size = new System.Drawing.Size(42, 13);
            this.garvanexLabel4.TabIndex = 29;
            this.garvanexLabel4.Text = "Options";
            // 
            // _bottom
            // 
            this._bottom.ContentImageOffset = new System.Drawing.Point(0, 0);
            this._bottom.Controls.Add(this._botomLine);
            this._bottom.Controls.Add(this._commandFlowLayout);
            this._bottom.Location = new System.Drawing.Point(10, 214);
            this._bottom.Name = "_bottom";
            this._bottom.Size = new System.Drawing.Size(480, 44);
            this._bottom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._bottom.TabIndex = 1;
            // 
            // _botomLine
            // 
            this._botomLine.Dock = System.Windows.Forms.DockStyle.Top;
            this._botomLine.LineWidth = 1;
            this._botomLine.Location = new System.Drawing.Point(0, 0);
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this._botomLine.Size = new System.Drawing.Size(480, 2);
            this._botomLine.TabIndex = 0;
            // 
            // _commandFlowLayout
            // 
            this._commandFlowLayout.Controls.Add(this._apply);
            this._commandFlowLayout.Controls.Add(this._cancel);
            this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.BottomButtonBar;
            this._commandFlowLayout.Location = new System.Drawing.Point(0, 12);
            this._commandFlowLayout.Name = "_commandFlowLayout";
            this._commandFlowLayout.Size = new System.Drawing.Size(480, 32);
            this._commandFlowLayout.TabIndex = 4;
            // 
            // _apply
            // 
            this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
            this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
            this._apply.Location = new System.Drawing.Point(323, 3);
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._apply.Size = new System.Drawing.Size(75, 27);
            this._apply.TabIndex = 0;
            this._apply.Text = "Apply";
            // 
            // _cancel
            // 
            this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryButton;
            this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PrimaryButton;
            this._cancel.Location = new System.Drawing.Point(404, 3);
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._cancel.Size = new System.Drawing.Size(73, 27);
            this._cancel.TabIndex = 1;
            this._cancel.Text = "Cancel";
            // 
            // StatusEditorView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._leftActionLayout);
            this.Name = "StatusEditorView";
            this.Size = new System.Drawing.Size(500, 300);
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._showInMonitor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._severity.GridLookupEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._bottom)).EndInit();
            this._bottom.ResumeLayout(false);
            this._bottom.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

	    #endregion

        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
        private Garvanex.Controls.Controls.GarvanexLabel _caption;
        private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
        private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
        private Garvanex.Controls.Controls.GarvanexPanel _bottom;
        private Garvanex.Controls.UserControls.GarvanexLine _botomLine;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _apply;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexCheckEdit _showInMonitor;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel2;
        private Garvanex.Controls.Controls.GarvanexLabel _titleCaption;
        private Garvanex.Controls.Controls.GarvanexLabel _type;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel5;
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel4;
        private Garvanex.Controls.UserControls.GarvanexGridLookupEditBox2 _severity;
        private Garvanex.Controls.Controls.GarvanexTextEdit _title;
	}
}
