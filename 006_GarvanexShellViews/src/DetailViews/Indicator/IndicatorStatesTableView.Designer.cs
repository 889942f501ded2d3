using System.Windows.Forms;
using Garvanex.Views;
using Garvanex.Controls.Controls;
namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    partial class IndicatorStatesTableView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndicatorStatesTableView));
            this._header = new Garvanex.Controls.UserControls.GarvanexTableHeaderControl();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.GarvanexGridView();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Control;
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Control;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Indicator states";
            this._header.IsButtonPanelVisible = true;
            this._header.IsFormHeader = false;
            this._header.Name = "_header";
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
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            // 
            // IndicatorStatesTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._header);
            this.Name = "IndicatorStatesTableView";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridControl _grid;
        protected Garvanex.Controls.Grids.CustomGrid.GarvanexGridView _gridView;
        private Garvanex.Controls.UserControls.GarvanexTableHeaderControl _header;

    }
}
