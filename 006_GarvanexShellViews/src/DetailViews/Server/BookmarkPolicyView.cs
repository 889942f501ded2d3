/*
 * Edits a server's bookmark retention settings through two numeric text boxes and a nested
 * severity page. When the base view binds a BookmarkPolicyViewModel, the handler gives the model
 * the on-screen captions, binds both text edits to its int properties, hands the severity
 * sub-model to the nested view and registers an error manager over the model. Unbinding detaches
 * the sub-model and clears every binding.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Helpers;
    using Garvanex.Infrastructure.Bindings;
    using CentralServer;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BookmarkPolicyView : GarvanexXtraView
    {
        private IContainer components;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.UserControls.GarvanexTextBox _days;
        private Garvanex.Controls.UserControls.GarvanexTextBox _records;
        private Garvanex.Controls.UserControls.GarvanexHeading2 _severitiesHeading;
        private Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy.SeverityPageView _severities;

        public BookmarkPolicyView()
        {
            this.InitializeComponent();
            base.ViewModelType = typeof(BookmarkPolicyViewModel);
            base.ViewModelBinding += new EventHandler(this.OnViewModelBinding);
            base.ViewModelUnbinding += new EventHandler(this.OnViewModelUnbinding);
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            BookmarkPolicyViewModel viewModel = (BookmarkPolicyViewModel)base.ViewModel;
            viewModel.FieldNames["MaxDays"] = this._days.Caption;
            viewModel.FieldNames["MaxRecords"] = this._records.Caption;
            // OnPropertyChanged pushes each edit into MaxDays or MaxRecords as it happens, so
            // validation runs while the user types rather than only when focus leaves the field.
            base.ControlBindings.AddBinding<GarvanexTextEdit, object, BookmarkPolicyViewModel, int>(this._days.TextEdit, x => x.EditValue, viewModel, x => x.MaxDays, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            base.ControlBindings.AddBinding<GarvanexTextEdit, object, BookmarkPolicyViewModel, int>(this._records.TextEdit, x => x.EditValue, viewModel, x => x.MaxRecords, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            this._severities.ViewModel = viewModel.SeverityPageViewModel;
            base.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = base.ViewModel });
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            // The nested view is detached first, then the bindings and the error manager
            // registered in OnViewModelBinding are cleared together.
            this._severities.ViewModel = null;
            base.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The records box is placed in table row 0 and the days box in row 1, so records shows
        /// above days. Both edits are capped at 380 pixels wide, and the rest of the layout comes
        /// from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(BookmarkPolicyView));
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._days = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._records = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._severitiesHeading = new Garvanex.Controls.UserControls.GarvanexHeading2();
            this._severities = new Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy.SeverityPageView();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((ISupportInitialize)this._days.TextEditProperties).BeginInit();
            ((ISupportInitialize)this._records.TextEditProperties).BeginInit();
            base.SuspendLayout();
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._days, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._records, 0, 0);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            resources.ApplyResources(this._days, "_days");
            this._days.EditMaximumSize = new Size(380, 0);
            this._days.Name = "_days";
            resources.ApplyResources(this._records, "_records");
            this._records.EditMaximumSize = new Size(380, 0);
            this._records.Name = "_records";
            resources.ApplyResources(this._severitiesHeading, "_severitiesHeading");
            this._severitiesHeading.Name = "_severitiesHeading";
            resources.ApplyResources(this._severities, "_severities");
            this._severities.Name = "_severities";
            resources.ApplyResources(this, "$this");
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Controls.Add(this._severities);
            base.Controls.Add(this._severitiesHeading);
            base.Controls.Add(this.garvanexTableLayoutPanel1);
            base.Name = "BookmarkPolicyView";
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((ISupportInitialize)this._days.TextEditProperties).EndInit();
            ((ISupportInitialize)this._records.TextEditProperties).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
