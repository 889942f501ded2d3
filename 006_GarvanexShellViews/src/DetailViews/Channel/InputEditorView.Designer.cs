namespace Garvanex.Shell.Views.DetailViews.Channel
{
	partial class InputEditorView
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(InputEditorView));
			this._scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
			this._innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
			this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
			this._isEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
			this._botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
			this._commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this._cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
			this.garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
			this._leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
			this._caption = new Garvanex.Controls.Controls.GarvanexLabel();
			this._scrollable.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
			this._commandFlowLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _scrollable
			// 
			this._scrollable.Control = this._innerTableLayout;
			this._scrollable.Panel.Controls.Add(this._innerTableLayout);
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			this._scrollable.TabStop = false;
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(this._title, 0, 0);
			this._innerTableLayout.Controls.Add(this._isEnabled, 0, 1);
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._title.IsDescriptionVisible = false;
			this._title.Name = "_title";
			this._title.TextEditProperties.UseChangedBackColor = true;
			// 
			// _isEnabled
			// 
			this._isEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
			this._isEnabled.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._isEnabled, "_isEnabled");
			this._isEnabled.Checked = false;
			this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
			this._isEnabled.CheckEditProperties.AutoWidth = true;
			this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
			this._isEnabled.CheckEditProperties.FullFocusRect = true;
			this._isEnabled.CheckEditProperties.UseChangedBackColor = true;
			this._isEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._isEnabled.IsDescriptionVisible = false;
			this._isEnabled.Name = "_isEnabled";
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
			this._commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			this._apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
			this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CommandButton;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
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
			this._leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandPanel;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Caption;
			this._caption.Name = "_caption";
			// 
			// InputEditorView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._botomLine);
			this.Controls.Add(this._commandFlowLayout);
			this.Controls.Add(this.garvanexLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "InputEditorView";
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
			this._commandFlowLayout.ResumeLayout(false);
			this._commandFlowLayout.PerformLayout();
			this._leftActionLayout.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _leftActionLayout;
		private Garvanex.Controls.Controls.GarvanexLabel _caption;
		private Garvanex.Controls.UserControls.GarvanexLine garvanexLine1;
		private Garvanex.Controls.Controls.GarvanexScrollableControl _scrollable;
		private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _innerTableLayout;
		private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _commandFlowLayout;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _apply;
		private Garvanex.Controls.Controls.GarvanexSimpleButton _cancel;
		private Garvanex.Controls.UserControls.GarvanexLine _botomLine;
		private Garvanex.Controls.UserControls.GarvanexTextBox _title;
		private Garvanex.Controls.UserControls.GarvanexCheckBox _isEnabled;
	}
}
