using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors
{
	partial class ValueEditorView
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;

		private GarvanexFlowLayoutPanel _leftActionLayout;
		private GarvanexLabel _caption;
		private GarvanexLine garvanexLine1;
		private GarvanexScrollableControl _scrollable;
		private GarvanexTableLayoutPanel _innerTableLayout;
		private GarvanexFlowLayoutPanel _commandFlowLayout;
		private GarvanexSimpleButton _apply;
		private GarvanexSimpleButton _cancel;
		private GarvanexLine _botomLine;
		private GarvanexTextBox _name;
		private GarvanexWrapper _expressionWrapper;
		private GarvanexCheckBox _isCaseSensitive;
		private GarvanexMemoEdit _expression;
		private GarvanexCheckBox _isRegExp;
		private GarvanexWrapper _xPathWrapper;
		private GarvanexMemoEdit _xPath;
		private GarvanexSimpleButton _selectNode;

		#endregion Fields

		#region Methods

		/// <summary>
		///  Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">A value indicating whether we are disposing managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		///  Required method for Designer support - do not modify
		///  the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ValueEditorView));
			this._expressionWrapper = new GarvanexWrapper();
			this._expression = new GarvanexMemoEdit();
			this._xPathWrapper = new GarvanexWrapper();
			this._selectNode = new GarvanexSimpleButton();
			this._xPath = new GarvanexMemoEdit();
			this._scrollable = new GarvanexScrollableControl();
			this._innerTableLayout = new GarvanexTableLayoutPanel();
			this._isCaseSensitive = new GarvanexCheckBox();
			this._name = new GarvanexTextBox();
			this._isRegExp = new GarvanexCheckBox();
			this._botomLine = new GarvanexLine();
			this._commandFlowLayout = new GarvanexFlowLayoutPanel();
			this._apply = new GarvanexSimpleButton();
			this._cancel = new GarvanexSimpleButton();
			this.garvanexLine1 = new GarvanexLine();
			this._leftActionLayout = new GarvanexFlowLayoutPanel();
			this._caption = new GarvanexLabel();
			this._expressionWrapper.Panel.SuspendLayout();
			this._expressionWrapper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._expression.Properties)).BeginInit();
			this._xPathWrapper.Panel.SuspendLayout();
			this._xPathWrapper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._xPath.Properties)).BeginInit();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._innerTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._isCaseSensitive.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._name.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).BeginInit();
			this._commandFlowLayout.SuspendLayout();
			this._leftActionLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _expressionWrapper
			// 
			resources.ApplyResources(this._expressionWrapper, "_expressionWrapper");
			this._expressionWrapper.Name = "_expressionWrapper";
			// 
			// _expressionWrapper.Panel
			// 
			resources.ApplyResources(this._expressionWrapper.Panel, "_expressionWrapper.Panel");
			this._expressionWrapper.Panel.Controls.Add(this._expression);
			this._expressionWrapper.Panel.Name = "Panel";
			this._expressionWrapper.PanelDockStyle = null;
			// 
			// _expression
			// 
			this._expression.CausesValidation = false;
			this._expression.GarvanexControlProperties.ControlStyle = ControlStyleKind.TextBoxWrapped;
			this._expression.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextBox;
			resources.ApplyResources(this._expression, "_expression");
			this._expression.Name = "_expression";
			this._expression.Properties.PreferredHeightLinesCount = 2;
			this._expression.Properties.UseChangedBackColor = true;
			// 
			// _xPathWrapper
			// 
			resources.ApplyResources(this._xPathWrapper, "_xPathWrapper");
			this._xPathWrapper.Controls.Add(this._selectNode);
			this._xPathWrapper.Name = "_xPathWrapper";
			// 
			// _xPathWrapper.Panel
			// 
			resources.ApplyResources(this._xPathWrapper.Panel, "_xPathWrapper.Panel");
			this._xPathWrapper.Panel.Controls.Add(this._xPath);
			this._xPathWrapper.Panel.Name = "Panel";
			this._xPathWrapper.PanelDockStyle = null;
			// 
			// _selectNode
			// 
			resources.ApplyResources(this._selectNode, "_selectNode");
			this._selectNode.AutoWidthInLayoutControl = true;
			this._selectNode.GarvanexControlProperties.ControlStyle = ControlStyleKind.LinkButton;
			this._selectNode.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LinkButton;
			this._selectNode.Name = "_selectNode";
			this._selectNode.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			// 
			// _xPath
			// 
			this._xPath.CausesValidation = false;
			this._xPath.GarvanexControlProperties.ControlStyle = ControlStyleKind.TextBoxWrapped;
			this._xPath.GarvanexControlProperties.UiStyleConrtollerStyle = Style.TextBox;
			resources.ApplyResources(this._xPath, "_xPath");
			this._xPath.Name = "_xPath";
			this._xPath.Properties.PreferredHeightLinesCount = 2;
			this._xPath.Properties.UseChangedBackColor = true;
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
			this._innerTableLayout.Controls.Add(this._xPathWrapper, 0, 1);
			this._innerTableLayout.Controls.Add(this._isCaseSensitive, 0, 4);
			this._innerTableLayout.Controls.Add(this._name, 0, 0);
			this._innerTableLayout.Controls.Add(this._expressionWrapper, 0, 2);
			this._innerTableLayout.Controls.Add(this._isRegExp, 0, 3);
			this._innerTableLayout.LineColor = System.Drawing.Color.Empty;
			this._innerTableLayout.LineWidth = 0F;
			this._innerTableLayout.Name = "_innerTableLayout";
			// 
			// _isCaseSensitive
			// 
			this._isCaseSensitive.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isCaseSensitive.Appearance.BackColor")));
			this._isCaseSensitive.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._isCaseSensitive, "_isCaseSensitive");
			this._isCaseSensitive.Checked = false;
			((DevExpress.XtraEditors.Repository.RepositoryItem)(this._isCaseSensitive.CheckEditProperties)).AutoHeight = ((bool)(resources.GetObject("_isCaseSensitive.CheckEditProperties.AutoHeight")));
			this._isCaseSensitive.CheckEditProperties.AutoWidth = true;
			this._isCaseSensitive.CheckEditProperties.Caption = resources.GetString("_isCaseSensitive.CheckEditProperties.Caption");
			this._isCaseSensitive.CheckEditProperties.FullFocusRect = true;
			this._isCaseSensitive.CheckEditProperties.UseChangedBackColor = true;
			this._isCaseSensitive.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._isCaseSensitive.IsDescriptionVisible = true;
			this._isCaseSensitive.Name = "_isCaseSensitive";
			// 
			// _name
			// 
			resources.ApplyResources(this._name, "_name");
			this._name.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._name.Name = "_name";
			this._name.TextEditProperties.UseChangedBackColor = true;
			// 
			// _isRegExp
			// 
			this._isRegExp.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isRegExp.Appearance.BackColor")));
			this._isRegExp.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._isRegExp, "_isRegExp");
			this._isRegExp.Checked = false;
			((DevExpress.XtraEditors.Repository.RepositoryItem)(this._isRegExp.CheckEditProperties)).AutoHeight = ((bool)(resources.GetObject("_isRegExp.CheckEditProperties.AutoHeight")));
			this._isRegExp.CheckEditProperties.AutoWidth = true;
			this._isRegExp.CheckEditProperties.Caption = resources.GetString("_isRegExp.CheckEditProperties.Caption");
			this._isRegExp.CheckEditProperties.FullFocusRect = true;
			this._isRegExp.CheckEditProperties.UseChangedBackColor = true;
			this._isRegExp.CheckStyle = unchecked((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._isRegExp.IsDescriptionVisible = true;
			this._isRegExp.Name = "_isRegExp";
			// 
			// _botomLine
			// 
			resources.ApplyResources(this._botomLine, "_botomLine");
			this._botomLine.LineWidth = 1;
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = Orientation.Horizontal;
			// 
			// _commandFlowLayout
			// 
			resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
			this._commandFlowLayout.Controls.Add(this._apply);
			this._commandFlowLayout.Controls.Add(this._cancel);
			this._commandFlowLayout.GarvanexControlProperties.ControlStyle = ControlStyleKind.Panel;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			this._apply.GarvanexControlProperties.ControlStyle = ControlStyleKind.Button;
			this._apply.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LinkButton;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancel
			// 
			resources.ApplyResources(this._cancel, "_cancel");
			this._cancel.GarvanexControlProperties.ControlStyle = ControlStyleKind.Button;
			this._cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Style.LinkButton;
			this._cancel.Name = "_cancel";
			this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// garvanexLine1
			// 
			resources.ApplyResources(this.garvanexLine1, "garvanexLine1");
			this.garvanexLine1.LineWidth = 1;
			this.garvanexLine1.Name = "garvanexLine1";
			this.garvanexLine1.Orientation = Orientation.Horizontal;
			// 
			// _leftActionLayout
			// 
			resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
			this._leftActionLayout.Controls.Add(this._caption);
			this._leftActionLayout.GarvanexControlProperties.ControlStyle = ControlStyleKind.Panel;
			this._leftActionLayout.Name = "_leftActionLayout";
			// 
			// _caption
			// 
			this._caption.AutoEllipsis = true;
			resources.ApplyResources(this._caption, "_caption");
			this._caption.GarvanexControlProperties.ControlStyle = ControlStyleKind.HeaderText;
			this._caption.GarvanexControlProperties.UiStyleConrtollerStyle = Style.HyperLink;
			this._caption.Name = "_caption";
			// 
			// AttributeEditorView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._botomLine);
			this.Controls.Add(this._commandFlowLayout);
			this.Controls.Add(this.garvanexLine1);
			this.Controls.Add(this._leftActionLayout);
			this.Name = "AttributeEditorView";
			this._expressionWrapper.Panel.ResumeLayout(false);
			this._expressionWrapper.ResumeLayout(false);
			this._expressionWrapper.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._expression.Properties)).EndInit();
			this._xPathWrapper.Panel.ResumeLayout(false);
			this._xPathWrapper.ResumeLayout(false);
			this._xPathWrapper.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._xPath.Properties)).EndInit();
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this._innerTableLayout.ResumeLayout(false);
			this._innerTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._isCaseSensitive.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._name.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._isRegExp.CheckEditProperties)).EndInit();
			this._commandFlowLayout.ResumeLayout(false);
			this._commandFlowLayout.PerformLayout();
			this._leftActionLayout.ResumeLayout(false);
			this._leftActionLayout.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Methods
	}
}
