using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    partial class SeverityEditorView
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
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SeverityEditorView));
            _colorWrapper = new GarvanexWrapper();
            _color = new GarvanexSolidColorEdit();
            _scrollable = new GarvanexScrollableControl();
            _innerTableLayout = new GarvanexTableLayoutPanel();
            _title = new GarvanexTextBox();
            _botomLine = new GarvanexLine();
            _commandFlowLayout = new GarvanexFlowLayoutPanel();
            _apply = new GarvanexSimpleButton();
            _cancel = new GarvanexSimpleButton();
            garvanexLine1 = new GarvanexLine();
            _leftActionLayout = new GarvanexFlowLayoutPanel();
            _caption = new GarvanexLabel();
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
            _color.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NonMandatoryControl;
            _color.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditorStyleController;
            resources.ApplyResources(_color, "_color");
            _color.Name = "_color";
            _color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))))});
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
            _botomLine.Orientation = Orientation.HorizontalOrientation;
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(_commandFlowLayout, "_commandFlowLayout");
            _commandFlowLayout.Controls.Add(_apply);
            _commandFlowLayout.Controls.Add(_cancel);
            _commandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Borderless;
            _commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _apply
            // 
            _apply.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Mandatory;
            _apply.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonMandatoryStyleController;
            resources.ApplyResources(_apply, "_apply");
            _apply.Name = "_apply";
            _apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancel
            // 
            _cancel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Mandatory;
            _cancel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ButtonMandatoryStyleController;
            resources.ApplyResources(_cancel, "_cancel");
            _cancel.Name = "_cancel";
            _cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // garvanexLine1
            // 
            resources.ApplyResources(garvanexLine1, "garvanexLine1");
            garvanexLine1.LineWidth = 1;
            garvanexLine1.Name = "garvanexLine1";
            garvanexLine1.Orientation = Orientation.HorizontalOrientation;
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(_leftActionLayout, "_leftActionLayout");
            _leftActionLayout.Controls.Add(_caption);
            _leftActionLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Borderless;
            _leftActionLayout.Name = "_leftActionLayout";
            // 
            // _caption
            // 
            _caption.AutoEllipsis = true;
            resources.ApplyResources(_caption, "_caption");
            _caption.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Caption;
            _caption.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundStyleController;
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

        private GarvanexFlowLayoutPanel _leftActionLayout;
        private GarvanexLabel _caption;
        private GarvanexLine garvanexLine1;
        private GarvanexScrollableControl _scrollable;
        private GarvanexTableLayoutPanel _innerTableLayout;
        private GarvanexFlowLayoutPanel _commandFlowLayout;
        private GarvanexSimpleButton _apply;
        private GarvanexSimpleButton _cancel;
        private GarvanexLine _botomLine;
        private GarvanexTextBox _title;
        private GarvanexWrapper _colorWrapper;
        private GarvanexSolidColorEdit _color;
    }
}
