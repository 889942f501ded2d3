/*
 * Edits a layout template: its title, a grid size picked as rows by columns from two lookup lists,
 * and the merging or unmerging of cells in the embedded template control. The constructor builds
 * the controls, takes the controller hosted by that template control and wraps it in the view
 * model. Bindings are attached only on Load and outside design mode. They tie the editors, labels
 * and buttons to view model properties and commands, and refresh each lookup's dropdown row count
 * when its source list changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.D2D.LayoutTemplate;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    public partial class LayoutTemplateDetailView : DetailPageView
    {
        private LayoutTemplateDetailViewModel _viewModel;

        public LayoutTemplateDetailView()
        {
            this.InitializeComponent();           
            // The cast throws InvalidCastException if the host's controller is not a
            // LayoutTemplateController; the view model is built from this same controller, so it
            // works on the template shown on screen.
            var controller = (LayoutTemplateController)this._layoutTemplate.WfHost.Controller;
            this._viewModel = new LayoutTemplateDetailViewModel(controller);

            LookupHelpers.FormatForLookupEntry(this._rowsLookupEdit.Properties as RepositoryItemLookUpEdit);
            LookupHelpers.FormatForLookupEntry(this._columnsLookupEdit.Properties as RepositoryItemLookUpEdit);

            this.Load += this.LayoutTemplateDetailView_Load;
        }

        /// <summary>
        /// The setter casts, so any other type throws. Bindings are made once on Load, so a view
        /// model assigned after Load leaves the controls bound to the earlier one.
        /// </summary>
        public override object ViewModel
        {
            get
            {
                return this._viewModel;
            }

            set
            {
                this._viewModel = (LayoutTemplateDetailViewModel)value;
            }
        }

        private void LayoutTemplateDetailView_Load(object sender, EventArgs e)
        {
            // In the designer there is no bound view model to show, so binding is skipped.
            if (DesignMode)
            {
                return;
            }

            BindViewModel();
        }

        private void BindViewModel()
        {
            var rowManger = new LookupHelpers.RepositoryItemLookUpEditManager(this._rowsLookupEdit.Properties as RepositoryItemLookUpEdit);
            rowManger.BindLookupEditSource(this._viewModel.RowLookup);
            // Both lookups use a row count of 10 here, and the ListChanged handlers below apply it
            // again after every list change.
            LookupHelpers.UpdateRowCount(this._rowsLookupEdit.Properties as RepositoryItemLookUpEdit, 10);

            var columnManger = new LookupHelpers.RepositoryItemLookUpEditManager(this._columnsLookupEdit.Properties as RepositoryItemLookUpEdit);
            columnManger.BindLookupEditSource(this._viewModel.ColumnLookup);
            LookupHelpers.UpdateRowCount(this._columnsLookupEdit.Properties as RepositoryItemLookUpEdit, 10);

            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, this._viewModel, x => x.Title);

            this.ControlBindings.AddOneWayBinding(this._maxViewPorts, x => x.Text, this._viewModel, x => x.MaximumViewPortCount);
            // Two-way: a value picked in either lookup is written to RowCount or ColumnCount, and
            // changes to those properties show up in the editors.
            this.ControlBindings.AddBinding(this._rowsLookupEdit, x => x.EditValue, this._viewModel, x => x.RowCount);
            this.ControlBindings.AddBinding(this._columnsLookupEdit, x => x.EditValue, this._viewModel, x => x.ColumnCount);

            // Each command sets its button's Enabled state, so merge and unmerge can only be
            // clicked when the command allows it.
            this.ControlBindings.AddCommandBinding(this._mergeButton, _viewModel.MergeCommand, Infrastructure.Bindings.Commands.BindingOptions.Enabled);
            this.ControlBindings.AddCommandBinding(this._unmergeButton, _viewModel.UnmergeCommand, Infrastructure.Bindings.Commands.BindingOptions.Enabled);
            this.ControlBindings.AddOneWayBinding(this._infoLabel, x => x.Text, this._viewModel, x => x.SelectionText);

            this._viewModel.RowLookup.ListChanged += this.RowLookup_ListChanged;
            this._viewModel.ColumnLookup.ListChanged += this.ColumnLookup_ListChanged;

            // Gives the error manager the view model as its source, so it can report that object's
            // property errors on this view.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this._viewModel });
        }

        private void ColumnLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            LookupHelpers.UpdateRowCount(this._columnsLookupEdit.Properties as RepositoryItemLookUpEdit, 10);
        }

        private void RowLookup_ListChanged(object sender, ListChangedEventArgs e)
        {
            LookupHelpers.UpdateRowCount(this._rowsLookupEdit.Properties as RepositoryItemLookUpEdit, 10);
        }

        #region Dispose stuff

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // ReSharper disable once InvertIf
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    }
}
