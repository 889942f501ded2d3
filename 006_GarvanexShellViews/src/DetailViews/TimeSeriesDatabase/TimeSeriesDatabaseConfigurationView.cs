/*
 * Hosts a DbSchemaView in the inherited Panel. Outside the designer, loading passes the view
 * model's schema sub-model to that child and attaches property error managers fed by the view
 * model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase {
    public class TimeSeriesDatabaseConfigurationView : DetailPageView {
        private IContainer components;
        private DbSchemaView _dbSchema;

        public TimeSeriesDatabaseConfigurationView() {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e) {
            // Returns before base.OnLoad, so no view model is needed at design time.
            if (DesignMode) {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel() {
            // The cast throws if ViewModel is another type.
            var viewModel = (TimeSeriesDatabaseConfigurationViewModel) ViewModel;
            _dbSchema.ViewModel = viewModel.DbSchemaViewModel;
            ((ComponentBindings) ControlBindings).Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
            new DxPropertyErrorManager(this).DataSource = viewModel;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while resources are applied, so it runs once at the end.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TimeSeriesDatabaseConfigurationView));
            this._dbSchema = new Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase.DbSchemaView();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.Add(this._dbSchema);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _dbSchema
            // 
            resources.ApplyResources(this._dbSchema, "_dbSchema");
            this._dbSchema.Name = "_dbSchema";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TimeSeriesDatabaseConfigurationView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
