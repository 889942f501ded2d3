/*
 * Shows and edits the external audit settings of an ExternalAuditViewModel: a warning line, a
 * read-only connection string, buttons to set up, test and reset the database, and retention and
 * enable fields. The view model must be assigned through ViewModel before the control loads,
 * because OnLoad runs BindViewModel, which reads the view model's commands and FieldNames.
 * BindViewModel links each control to a view model property or command, so later state changes
 * reach the screen without further calls from this class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.Common.ExternalDatabases;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ExternalAuditView : DetailPageView
    {
        #region Controls
        private ExternalAuditViewModel _serverViewModel;
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Garvanex.Controls.Controls.GarvanexLabel _warnining;
        private Garvanex.Controls.UserControls.GarvanexCheckBox _isEnabled;
        private Garvanex.Controls.UserControls.GarvanexTextBox _maxRecordsToKeep;
        private Garvanex.Controls.UserControls.GarvanexTextBox _maxDaysToKeep;
        private Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel _dbActionsPanel;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _setupConnection;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _testSchema;
        private Garvanex.Controls.Controls.GarvanexSimpleButton _resetSchema;
        private Garvanex.Controls.UserControls.GarvanexMemoBox _connectionString;
        #endregion

        public ExternalAuditView()
        {
            InitializeComponent();

            // This must follow InitializeComponent, which creates _warnining, so the HTML warning
            // text can show images from the shared 16-pixel store.
            _warnining.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
        }

        #region Common Properties
        public override object ViewModel
        {
            get
            {
                return _serverViewModel;
            }
            set
            {
                // A view model of any other type fails here with an InvalidCastException.
                _serverViewModel = (ExternalAuditViewModel)value;
            }
        }
        #endregion

        #region Protected Methods
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Binding runs after base.OnLoad, once the designer layout and the assigned view model
            // are both in place.
            BindViewModel();
        }
        #endregion

        #region UI Bindings
        private void BindViewModel()
        {
            var vm = (ExternalAuditViewModel)ViewModel;

            ControlBindings.AddOneWayNotifyPropertyChangedBinding<GarvanexLabel, string, ExternalAuditViewModel, string>(
                _warnining, x => x.Text, vm, x => x.Warning);

            // The last lambda inverts the flag, so the warning shows only while IsServiceAvailable
            // is false.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding<GarvanexLabel, bool, ExternalAuditViewModel, bool>(
                _warnining,
                x => x.Visible, vm,
                x => x.IsServiceAvailable,
                x => !x);

            // InitializeComponent sets this memo to read-only, so in practice the binding only
            // shows DisplayConnectionInfo.
            ControlBindings.AddBinding<GarvanexMemoEdit, object, ExternalAuditViewModel, string>(
                _connectionString.MemoEdit, x => x.EditValue, _serverViewModel, x => x.DisplayConnectionInfo);

            ControlBindings.AddBinding<GarvanexTextEdit, object, ExternalAuditViewModel, int>(
                _maxDaysToKeep.TextEdit, x => x.EditValue, _serverViewModel, x => x.MaxDaysToKeep);

            ControlBindings.AddBinding<GarvanexTextEdit, object, ExternalAuditViewModel, long>(
                _maxRecordsToKeep.TextEdit, x => x.EditValue, vm, x => x.MaxRecordsToKeep);

            ControlBindings.AddBinding<GarvanexCheckEdit, object, ExternalAuditViewModel, bool>(
                _isEnabled.CheckEdit, x => x.EditValue, vm, x => x.IsEnabled);

            // While no database type is chosen (Undefined), the test and reset buttons and the
            // retention and enable fields are hidden, and only the setup button stays visible.
            base.ControlBindings.AddActionPropertyBinding(this, _serverViewModel, x => x.DatabaseType, (c, p) =>
            {
                var isVisible = (DatabaseType) p != DatabaseType.Undefined;
                _testSchema.Visible = isVisible;
                _resetSchema.Visible = isVisible;
                _maxDaysToKeep.Visible = isVisible;
                _maxRecordsToKeep.Visible = isVisible;
                _isEnabled.Visible = isVisible;
            });

            // BindingOptions.Enabled makes each button's enabled state follow whether its command
            // can run.
            ControlBindings.AddCommandBinding(_setupConnection, vm.SetupConnectionCommand, BindingOptions.Enabled);
            ControlBindings.AddCommandBinding(_testSchema, vm.TestDatabaseCommand, BindingOptions.Enabled);
            ControlBindings.AddCommandBinding(_resetSchema, vm.ResetDatabaseCommand, BindingOptions.Enabled);

            // The error manager reads validation errors from the view model and shows them against
            // the bound controls.
            ControlBindings.Register(
                new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // These keys map view model property names to the captions the user sees on screen.
            vm.FieldNames["ConnectionString"] = _connectionString.Caption;
            vm.FieldNames["MaxDaysToKeep"] = _maxDaysToKeep.Caption;
            vm.FieldNames["MaxRecordsToKeep"] = _maxRecordsToKeep.Caption;
        }
        #endregion

        #region Dispose methods
        protected override void Dispose(bool disposing)
        {
            // components is created in InitializeComponent, so the null check covers a Dispose
            // that runs before initialization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout with one table column. Rows 0 to 5 hold the warning, connection
        /// string, action buttons, max days, max records and the enable check box. Most text and
        /// size values are applied from the class's resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalAuditView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._isEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._maxRecordsToKeep = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._maxDaysToKeep = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._dbActionsPanel = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._setupConnection = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._testSchema = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._resetSchema = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._connectionString = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._warnining = new Garvanex.Controls.Controls.GarvanexLabel();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRecordsToKeep.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).BeginInit();
            this._dbActionsPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connectionString.MemoEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._table);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._isEnabled, 0, 5);
            this._table.Controls.Add(this._maxRecordsToKeep, 0, 4);
            this._table.Controls.Add(this._maxDaysToKeep, 0, 3);
            this._table.Controls.Add(this._dbActionsPanel, 0, 2);
            this._table.Controls.Add(this._connectionString, 0, 1);
            this._table.Controls.Add(this._warnining, 0, 0);
            this._table.Name = "_table";
            // 
            // _isEnabled
            // 
            this._isEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isEnabled.Appearance.BackColor")));
            this._isEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isEnabled, "_isEnabled");
            this._isEnabled.Checked = false;
            this._isEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isEnabled.CheckEditProperties.AutoHeight")));
            this._isEnabled.CheckEditProperties.AutoWidth = true;
            this._isEnabled.CheckEditProperties.Caption = resources.GetString("_isEnabled.CheckEditProperties.Caption");
            this._isEnabled.CheckEditProperties.FullFocusRect = true;
            this._isEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._isEnabled.IsDescriptionVisible = true;
            this._isEnabled.Name = "_isEnabled";
            // 
            // _maxRecordsToKeep
            // 
            resources.ApplyResources(this._maxRecordsToKeep, "_maxRecordsToKeep");
            this._maxRecordsToKeep.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._maxRecordsToKeep.Name = "_maxRecordsToKeep";
            // 
            // _maxDaysToKeep
            // 
            resources.ApplyResources(this._maxDaysToKeep, "_maxDaysToKeep");
            this._maxDaysToKeep.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._maxDaysToKeep.Name = "_maxDaysToKeep";
            // 
            // _dbActionsPanel
            // 
            resources.ApplyResources(this._dbActionsPanel, "_dbActionsPanel");
            this._dbActionsPanel.Controls.Add(this._setupConnection);
            this._dbActionsPanel.Controls.Add(this._testSchema);
            this._dbActionsPanel.Controls.Add(this._resetSchema);
            this._dbActionsPanel.Name = "_dbActionsPanel";
            // 
            // _setupConnection
            // 
            resources.ApplyResources(this._setupConnection, "_setupConnection");
            this._setupConnection.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._setupConnection.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SizableCommandButton;
            this._setupConnection.Name = "_setupConnection";
            // 
            // _testSchema
            // 
            resources.ApplyResources(this._testSchema, "_testSchema");
            this._testSchema.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._testSchema.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SizableCommandButton;
            this._testSchema.Name = "_testSchema";
            // 
            // _resetSchema
            // 
            resources.ApplyResources(this._resetSchema, "_resetSchema");
            this._resetSchema.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
            this._resetSchema.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SizableCommandButton;
            this._resetSchema.Name = "_resetSchema";
            // 
            // _connectionString
            // 
            resources.ApplyResources(this._connectionString, "_connectionString");
            this._connectionString.IsDescriptionVisible = false;
            this._connectionString.MemoEditProperties.PreferredHeightLinesCount = 2;
            this._connectionString.MemoEditProperties.ReadOnly = true;
            this._connectionString.Name = "_connectionString";
            // 
            // _warnining
            // 
            this._warnining.AllowHtmlString = true;
            resources.ApplyResources(this._warnining, "_warnining");
            this._warnining.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ErrorLabel;
            this._warnining.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SizableLabel;
            this._warnining.Name = "_warnining";
            // 
            // ExternalAuditView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExternalAuditView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxRecordsToKeep.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._maxDaysToKeep.TextEditProperties)).EndInit();
            this._dbActionsPanel.ResumeLayout(false);
            this._dbActionsPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._connectionString.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
