namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration;
partial class SeverityEditorView
{
	/// <summary> 
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.IContainer components = null;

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
	private Garvanex.Controls.UserControls.GarvanexWrapper _colorWrapper;
	private Garvanex.Controls.Controls.GarvanexSolidColorEdit _color;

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
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeverityEditorView));
		_colorWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
		_color = new Garvanex.Controls.Controls.GarvanexSolidColorEdit();
		_scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
		_innerTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
		_title = new Garvanex.Controls.UserControls.GarvanexTextBox();
		_botomLine = new Garvanex.Controls.UserControls.GarvanexLine();
		_commandFlowLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
		_apply = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		_cancel = new Garvanex.Controls.Controls.GarvanexSimpleButton();
		garvanexLine1 = new Garvanex.Controls.UserControls.GarvanexLine();
		_leftActionLayout = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
		_caption = new Garvanex.Controls.Controls.GarvanexLabel();
		_colorWrapper.Panel.SuspendLayout();
		_colorWrapper.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(_color.Properties)).BeginInit();
		_scrollable.Panel.SuspendLayout();
		_scrollable.SuspendLayout();
		_innerTableLayout.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
		_commandFlowLayout.SuspendLayout();
		_leftActionLayout.SuspendLayout();
		SuspendLayout();
		// 
		// _colorWrapper
		// 
		resources.ApplyResources(_colorWrapper, "_colorWrapper");
		_colorWrapper.IsDescriptionVisible = false;
		_colorWrapper.Name = "_colorWrapper";
		// 
		// _colorWrapper.Panel
		// 
		resources.ApplyResources(_colorWrapper.Panel, "_colorWrapper.Panel");
		_colorWrapper.Panel.Controls.Add(_color);
		_colorWrapper.Panel.Name = "Panel";
		_colorWrapper.PanelDockStyle = null;
		// 
		// _color
		// 
		_color.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Main;
		_color.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FocusedRow;
		resources.ApplyResources(_color, "_color");
		_color.Name = "_color";
		_color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("_color.Properties.Buttons")) });
		_color.Properties.IsInstantUpdate = false;
		_color.Properties.UseChangedBackColor = true;
		// 
		// _scrollable
		// 
		_scrollable.BackColor = System.Drawing.Color.Transparent;
		resources.ApplyResources(_scrollable, "_scrollable");
		_scrollable.Name = "_scrollable";
		// 
		// _scrollable.Panel
		// 
		_scrollable.Panel.Controls.Add(_innerTableLayout);
		// 
		// _innerTableLayout
		// 
		resources.ApplyResources(_innerTableLayout, "_innerTableLayout");
		_innerTableLayout.Controls.Add(_title, 0, 0);
		_innerTableLayout.Controls.Add(_colorWrapper, 0, 1);
		_innerTableLayout.LineColor = System.Drawing.Color.Empty;
		_innerTableLayout.LineWidth = 0F;
		_innerTableLayout.Name = "_innerTableLayout";
		// 
		// _title
		// 
		resources.ApplyResources(_title, "_title");
		_title.EditMaximumSize = new System.Drawing.Size(0, 0);
		_title.IsDescriptionVisible = false;
		_title.Name = "_title";
		_title.TextEditProperties.ReadOnly = true;
		_title.TextEditProperties.UseChangedBackColor = true;
		// 
		// _botomLine
		// 
		resources.ApplyResources(_botomLine, "_botomLine");
		_botomLine.LineWidth = 1;
		_botomLine.Name = "_botomLine";
		_botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
		// 
		// _commandFlowLayout
		// 
		resources.ApplyResources(_commandFlowLayout, "_commandFlowLayout");
		_commandFlowLayout.Controls.Add(_apply);
		_commandFlowLayout.Controls.Add(_cancel);
		_commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MainUnselectable;
		_commandFlowLayout.Name = "_commandFlowLayout";
		// 
		// _apply
		// 
		resources.ApplyResources(_apply, "_apply");
		_apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DockPane3;
		_apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UiFocusedRow;
		_apply.Name = "_apply";
		_apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
		// 
		// _cancel
		// 
		resources.ApplyResources(_cancel, "_cancel");
		_cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DockPane3;
		_cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UiFocusedRow;
		_cancel.Name = "_cancel";
		_cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
		// 
		// garvanexLine1
		// 
		resources.ApplyResources(garvanexLine1, "garvanexLine1");
		garvanexLine1.LineWidth = 1;
		garvanexLine1.Name = "garvanexLine1";
		garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
		// 
		// _leftActionLayout
		// 
		resources.ApplyResources(_leftActionLayout, "_leftActionLayout");
		_leftActionLayout.Controls.Add(_caption);
		_leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.MainUnselectable;
		_leftActionLayout.Name = "_leftActionLayout";
		// 
		// _caption
		// 
		_caption.AutoEllipsis = true;
		resources.ApplyResources(_caption, "_caption");
		_caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FocusedRow;
		_caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UiMainUnselectable;
		_caption.Name = "_caption";
		// 
		// SeverityEditorView
		// 
		resources.ApplyResources(this, "$this");
		AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		Controls.Add(_scrollable);
		Controls.Add(_botomLine);
		Controls.Add(_commandFlowLayout);
		Controls.Add(garvanexLine1);
		Controls.Add(_leftActionLayout);
		Name = "SeverityEditorView";
		_colorWrapper.Panel.ResumeLayout(false);
		_colorWrapper.ResumeLayout(false);
		_colorWrapper.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(_color.Properties)).EndInit();
		_scrollable.Panel.ResumeLayout(false);
		_scrollable.Panel.PerformLayout();
		_scrollable.ResumeLayout(false);
		_scrollable.PerformLayout();
		_innerTableLayout.ResumeLayout(false);
		_innerTableLayout.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
		_commandFlowLayout.ResumeLayout(false);
		_commandFlowLayout.PerformLayout();
		_leftActionLayout.ResumeLayout(false);
		_leftActionLayout.PerformLayout();
		ResumeLayout(false);
		PerformLayout();
	}

	#endregion
}
