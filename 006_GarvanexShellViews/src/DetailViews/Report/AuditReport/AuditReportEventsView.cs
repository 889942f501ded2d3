/*
 * Shows an audit events filter inside a detail page and, once loaded outside the designer, wires
 * it to the page's view model. InitializeComponent builds the layout from resources; OnLoad then
 * passes the filter its sub-view-model and registers an error manager on the page's view model.
 */
using System;
using System.ComponentModel;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;

namespace Garvanex.Shell.Views.DetailViews.Report.AuditReport
{
    public class AuditReportEventsView : DetailPageView
    {
        private IContainer components;
        private AuditEventsFilterView _auditFilter;

        #region constructor

        public AuditReportEventsView()
        {
            InitializeComponent();
        }

        #endregion

        protected override void OnLoad(EventArgs e)
        {
            // In the designer, return before the base load and binding, so no view model is needed
            // there.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();
        }

        private void BindViewModel()
        {
            // The cast throws unless ViewModel is an AuditReportEventsViewModel, so one must be
            // assigned before loading.
            var viewModel = (AuditReportEventsViewModel)this.ViewModel;
            _auditFilter.ViewModel = viewModel.EventFilterViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });

            var parameterErrorManager = new DxPropertyErrorManager(this);
            parameterErrorManager.DataSource = viewModel;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditReportEventsView));
            this._auditFilter = new Garvanex.Shell.Views.DetailViews.Shared.Audit.AuditEventsFilterView();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._auditFilter);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _auditFilter
            // 
            resources.ApplyResources(this._auditFilter, "_auditFilter");
            this._auditFilter.Name = "_auditFilter";
            // 
            // AuditReportEventsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "AuditReportEventsView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
