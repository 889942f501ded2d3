using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    partial class ActionsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private GarvanexGridControl _grid;
        private GarvanexGridView _gridView;
        private GarvanexLine _line;
        private GarvanexTableLayoutPanel _bottomTableLayout;
        private GarvanexSimpleButton _editButton;
        private GarvanexSimpleButton _addButton;
        private GarvanexFlowLayoutPanel _actionLayoutPanel1;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            this._line = new Garvanex.Controls.UserControls.GarvanexLine();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._actionLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._addButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._editButton = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._bottomTableLayout.SuspendLayout();
            this._actionLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header.Panel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.TitleAndSearch;
            this.Header.HeaderOptions.CommandVisiblity = true;
            this.Header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.TitleAndSearch;
            this.Header.HeaderOptions.IsFormHeader = false;
            this.Header.HeaderOptions.Text = "Actions";
            resources.ApplyResources(this.Header, "Header");
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._gridView.DrawGroupLines = false;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MaxRowHeight = 0;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            this._gridView.QuickSearchGridColumn = null;
            // 
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.Controls.Add(this._actionLayoutPanel1, 0, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // _actionLayoutPanel1
            // 
            resources.ApplyResources(this._actionLayoutPanel1, "_actionLayoutPanel1");
            this._actionLayoutPanel1.Controls.Add(this._addButton);
            this._actionLayoutPanel1.Controls.Add(this._editButton);
            this._actionLayoutPanel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ServiceControl;
            this._actionLayoutPanel1.Name = "_actionLayoutPanel1";

            // 
            // _addButton
            // 
            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ServiceButton;
            this._addButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexButton;
            this._addButton.Name = "_addButton";
            this._addButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _editButton
            // 
            resources.ApplyResources(this._editButton, "_editButton");
            this._editButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ServiceButton;
            this._editButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexButton;
            this._editButton.Name = "_editButton";
            this._editButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;

            // 
            // this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line);
            this.Controls.Add(this._bottomTableLayout);
            this.Name = "ActionsView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._bottomTableLayout, 0);
            this.Controls.SetChildIndex(this._line, 0);
            this.Controls.SetChildIndex(this._grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this._actionLayoutPanel1.ResumeLayout(false);
            this._actionLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
