/*
 * Shows a database schema screen with a header across the top, an editor placeholder docked on the
 * left, a thin splitter and an items table filling the rest. The constructor fixes the view model
 * type as DbSchemaViewModel and hooks the base class's bind and unbind events. On binding, the
 * placeholder follows the view model's EditorViewModel through a one-way binding, and the table is
 * handed the same view model directly. On unbinding, both links are removed.
 */
using Garvanex.Infrastructure.Bindings;
using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    public class DbSchemaView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        private System.ComponentModel.IContainer components;

        private Garvanex.Controls.UserControls.GarvanexTableHeaderControl _header;
        private Garvanex.Controls.Controls.GarvanexSplitterControl _splitter;
        private Garvanex.Views.PlaceHolderView _editorHolder;
        private Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items.ItemsTableView _table;

        public DbSchemaView()
        {
            InitializeComponent();

            this.ViewModelType = typeof(DbSchemaViewModel);

            this.ViewModelBinding += DbSchemaView_ViewModelBinding;
            this.ViewModelUnbinding += DbSchemaView_ViewModelUnbinding;

            this._editorHolder.UseDefaultBindings = true;
        }

        private void DbSchemaView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast relies on ViewModelType set in the constructor, so a bound view model is
            // expected to be a DbSchemaViewModel.
            DbSchemaViewModel viewModel = (DbSchemaViewModel)this.ViewModel;

            this.ControlBindings.AddOneWayBinding(
                this._editorHolder,
                x => x.ViewModel,
                viewModel,
                x => x.EditorViewModel);

            this._table.ViewModel = viewModel;
        }

        private void DbSchemaView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clearing the bindings stops the old view model from pushing EditorViewModel into the
            // placeholder. The table is detached on its own because it was assigned directly, not
            // bound.
            this.ControlBindings.Clear();

            this._table.ViewModel = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added table first and header last; WinForms docks the last-added control
        /// first, so the header claims the top before the left editor and the filling table.
        /// </summary>
        private void InitializeComponent()
        {
            this._header = new Garvanex.Controls.UserControls.GarvanexTableHeaderControl();
            this._splitter = new Garvanex.Controls.Controls.GarvanexSplitterControl();
            this._editorHolder = new Garvanex.Views.PlaceHolderView();
            this._table = new Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.Items.ItemsTableView();
            this.SuspendLayout();
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // 
            // 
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
            this._header.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Table;
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.Table;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "Database schema";
            this._header.IsButtonPanelVisible = false;
            this._header.IsFormHeader = false;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(851, 51);
            this._header.TabIndex = 0;
            this._header.Text = "Database schema";
            // 
            // _splitter
            // 
            this._splitter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._splitter.Location = new System.Drawing.Point(286, 51);
            this._splitter.Name = "_splitter";
            this._splitter.Size = new System.Drawing.Size(1, 316);
            this._splitter.TabIndex = 2;
            this._splitter.TabStop = false;
            // 
            // _editorHolder
            // 
            this._editorHolder.Dock = System.Windows.Forms.DockStyle.Left;
            this._editorHolder.Location = new System.Drawing.Point(0, 51);
            this._editorHolder.Name = "_editorHolder";
            this._editorHolder.Size = new System.Drawing.Size(286, 316);
            this._editorHolder.TabIndex = 1;
            // 
            // _table
            // 
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.Location = new System.Drawing.Point(287, 51);
            this._table.Name = "_table";
            this._table.Size = new System.Drawing.Size(564, 316);
            this._table.TabIndex = 2;
            // 
            // DbSchemaView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Controls.Add(this._splitter);
            this.Controls.Add(this._editorHolder);
            this.Controls.Add(this._header);
            this.Name = "DbSchemaView";
            this.Size = new System.Drawing.Size(851, 367);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
