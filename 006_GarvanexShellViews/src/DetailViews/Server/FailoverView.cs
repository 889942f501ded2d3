/*
 * Shows and edits a server's failover settings: the failover cluster and failover server as
 * read-only icon fields, three timeouts entered in seconds, and an auto-recovery flag.
 * FailoverView binds its controls to a FailoverViewModel once the control loads. Load copies
 * values from a cloned Server and converts milliseconds to seconds, and Save writes them back to
 * the Server it is given, converting seconds to milliseconds. Both classes read IsFailoverNode
 * from the parent ServerViewModel: when it is set, the server and recovery rows are hidden, the
 * recovery timeout rule is skipped, and Save writes 0 and false for the recovery values.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Infrastructure.Validation;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>The view to display the failover view.</summary>
    public class FailoverView : DetailPageView
    {
        /// <summary>
        /// Creates a new instance of the <see cref="FailoverView"/> class.
        /// </summary>
        public FailoverView()
        {
            InitializeComponent();
            // The failover server row is display-only; the view binds no command to its button.
            _failoverServer.GarvanexIconTextEditButton.IsButtonVisible = false;
        }

        /// <summary>Overridden. See <see cref="IView.ViewModel"/>.</summary>
        public override object ViewModel
        {
            get { return _viewModel; }
            // A view model of any other type makes this cast throw, so only a FailoverViewModel or
            // null can be assigned.
            set { _viewModel = (FailoverViewModel)value; }
        }

        /// <summary>
        /// Overridden. Raises the <see cref="Control.Load"/> event.
        /// </summary>
        /// <param name="e">A <see cref="EventArgs"/> object that contains the event data.</param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // BindViewModel dereferences _viewModel, so ViewModel must be assigned before the
            // control loads.
            BindViewModel();
        }

        void BindViewModel()
        {
            // Cluster title and image are computed getters with no setter, so they can only be
            // bound one way.
            ControlBindings.AddOneWayBinding(_failoverCluster.GarvanexIconTextEditButton.IconTextEdit, x => 
				x.Text, _viewModel, x => x.FailoverClusterTitle);
            ControlBindings.AddOneWayBinding(_failoverCluster.GarvanexIconTextEditButton.IconTextEdit, x => 
				x.Image, _viewModel, x => x.FailoverClusterImage);
            // Clicking the cluster button runs ChangeFailoverClusterCommand, which opens the
            // cluster selection.
            ControlBindings.AddCommandBinding(_failoverCluster.GarvanexIconTextEditButton.SimpleButton, 
                _viewModel.ChangeFailoverClusterCommand);
            ControlBindings.AddOneWayBinding(_failoverServer.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, 
                _viewModel, x => x.FailoverServerTitle);
            ControlBindings.AddOneWayBinding(_failoverServer.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, 
                _viewModel, x => x.FailoverServerImage);
            // OnPropertyChanged pushes each edit into the model as the editor value changes, not
            // when the editor loses focus, so validation follows the typing.
            ControlBindings.AddBinding(_failoverTimeout.TextEdit, x => x.EditValue, _viewModel, x => x.FailoverTimeout,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_failoverSafeLoadTimeout.TextEdit, x => x.EditValue, _viewModel, 
                x => x.FailoverSafeLoadTimeout, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_autoRecovery.CheckEdit, x => x.EditValue, _viewModel, x => x.FailoverAutoRecovery,
                dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_failoverRecoveryTimeout.TextEdit, x => x.EditValue, _viewModel, 
                x => x.FailoverRecoveryTimeout, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            // The parent cast throws if the parent is not a ServerViewModel. When IsFailoverNode
            // is true, the failover server, auto-recovery and recovery timeout rows are hidden,
            // which matches Save forcing those recovery values to 0 and false.
            ControlBindings.AddActionPropertyBinding(this, ((ServerViewModel)_viewModel.ParentViewModel).ServerDetailViewModel, 
                x => x.IsFailoverNode, (view, b) =>
            {
                // All three visibility changes are made inside the disposable scope returned by
                // _table.NoLayout(true).
                using (_table.NoLayout(true))
                {
                    _failoverServer.Visible = !b;
                    _autoRecovery.Visible = !b;
                    _failoverRecoveryTimeout.Visible = !b;
                }
            });
            // The error manager is given the view model as its data source, so errors from the
            // validation rules can reach this view's controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _viewModel });
            // The keys must match the property names used by the validation rules.
            // FailoverAutoRecovery has no rule and so needs no entry.
            _viewModel.FieldNames["FailoverTimeout"] = _failoverTimeout.Caption;
            _viewModel.FieldNames["FailoverSafeLoadTimeout"] = _failoverSafeLoadTimeout.Caption;
            _viewModel.FieldNames["FailoverRecoveryTimeout"] = _failoverRecoveryTimeout.Caption;
        }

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

        #region Designer

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FailoverView));
            _failoverSafeLoadTimeout = new GarvanexTextBox();
            _failoverCluster = new GarvanexIconEditBox();
            _failoverServer = new GarvanexIconEditBox();
            _failoverTimeout = new GarvanexTextBox();
            _table = new GarvanexTableLayoutPanel();
            _failoverRecoveryTimeout = new GarvanexTextBox();
            _autoRecovery = new GarvanexCheckBox();
            ((ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            ((ISupportInitialize)(_failoverSafeLoadTimeout.TextEditProperties)).BeginInit();
            ((ISupportInitialize)(_failoverCluster.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize)(_failoverServer.IconTextEditProperties)).BeginInit();
            ((ISupportInitialize)(_failoverTimeout.TextEditProperties)).BeginInit();
            _table.SuspendLayout();
            ((ISupportInitialize)(_failoverRecoveryTimeout.TextEditProperties)).BeginInit();
            ((ISupportInitialize)(_autoRecovery.CheckEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // panel
            // 
            Panel.Controls.Add(_table);
            resources.ApplyResources(Panel, "Panel");
            // 
            // scrollableControl
            // 
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            // 
            // _failoverSafeLoadTimeout
            // 
            resources.ApplyResources(_failoverSafeLoadTimeout, "_failoverSafeLoadTimeout");
            _failoverSafeLoadTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            _failoverSafeLoadTimeout.Name = "_failoverSafeLoadTimeout";
            // 
            // _failoverCluster
            // 
            resources.ApplyResources(_failoverCluster, "_failoverCluster");
            _failoverCluster.EditMaximumSize = new System.Drawing.Size(380, 0);
            _failoverCluster.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _failoverCluster.IconTextEditProperties.Image = null;
            _failoverCluster.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _failoverCluster.IconTextEditProperties.ReadOnly = true;
            _failoverCluster.IsButtonVisible = true;
            _failoverCluster.Name = "_failoverCluster";
            // 
            // _failoverServer
            // 
            resources.ApplyResources(_failoverServer, "_failoverServer");
            _failoverServer.EditMaximumSize = new System.Drawing.Size(380, 0);
            _failoverServer.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _failoverServer.IconTextEditProperties.Image = null;
            _failoverServer.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _failoverServer.IconTextEditProperties.ReadOnly = true;
            _failoverServer.IsButtonVisible = false;
            _failoverServer.Name = "_failoverServer";
            // 
            // _failoverTimeout
            // 
            resources.ApplyResources(_failoverTimeout, "_failoverTimeout");
            _failoverTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            _failoverTimeout.Name = "_failoverTimeout";
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_failoverRecoveryTimeout, 0, 5);
            _table.Controls.Add(_failoverSafeLoadTimeout, 0, 3);
            _table.Controls.Add(_failoverTimeout, 0, 2);
            _table.Controls.Add(_failoverServer, 0, 1);
            _table.Controls.Add(_failoverCluster, 0, 0);
            _table.Controls.Add(_autoRecovery, 0, 4);
            _table.Name = "_table";
            // 
            // _failoverRecoveryTimeout
            // 
            resources.ApplyResources(_failoverRecoveryTimeout, "_failoverRecoveryTimeout");
            _failoverRecoveryTimeout.EditMaximumSize = new System.Drawing.Size(380, 0);
            _failoverRecoveryTimeout.Name = "_failoverRecoveryTimeout";
            // 
            // _autoRecovery
            // 
            this._autoRecovery.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_autoRecovery.Appearance.BackColor")));
            this._autoRecovery.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._autoRecovery, "_autoRecovery");
            this._autoRecovery.Checked = false;
            this._autoRecovery.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_autoRecovery.CheckEditProperties.AutoHeight")));
            this._autoRecovery.CheckEditProperties.AutoWidth = true;
            this._autoRecovery.CheckEditProperties.Caption = resources.GetString("_autoRecovery.CheckEditProperties.Caption");
            this._autoRecovery.CheckEditProperties.FullFocusRect = true;
            this._autoRecovery.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._autoRecovery.IsDescriptionVisible = true;
            this._autoRecovery.Name = "_autoRecovery";
            // 
            // FailoverView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Name = "FailoverView";
            ((ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            ((ISupportInitialize)(_failoverSafeLoadTimeout.TextEditProperties)).EndInit();
            ((ISupportInitialize)(_failoverCluster.IconTextEditProperties)).EndInit();
            ((ISupportInitialize)(_failoverServer.IconTextEditProperties)).EndInit();
            ((ISupportInitialize)(_failoverTimeout.TextEditProperties)).EndInit();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)(_failoverRecoveryTimeout.TextEditProperties)).EndInit();
            ((ISupportInitialize)(_autoRecovery.CheckEditProperties)).EndInit();
            ResumeLayout(false);
        }
        #endregion

        #region Private Members

        /// <summary>
        /// Null until the ViewModel setter runs.
        /// </summary>
        FailoverViewModel _viewModel;
        /// <summary>The code generated components.</summary>
        private IContainer components = null;        
        private GarvanexTextBox _failoverTimeout;
        private GarvanexTextBox _failoverSafeLoadTimeout;
        private GarvanexIconEditBox _failoverCluster;
        private GarvanexIconEditBox _failoverServer;
		/// <summary>
		/// Rows from top to bottom: cluster (0), server (1), timeout (2), safe-load timeout (3),
		/// auto recovery (4), recovery timeout (5).
		/// </summary>
		private GarvanexTableLayoutPanel _table;
        private GarvanexTextBox _failoverRecoveryTimeout;
        private GarvanexCheckBox _autoRecovery;

		#endregion        
    }

    /// <summary>The view model of the failover view.</summary>
    public class FailoverViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Constructor

        public FailoverViewModel()
        {
            // With no cluster assigned, this default resource has Id 0. FailoverClusterImage then
            // returns null, and Save writes FailoverClusterId 0.
            _failoverClusterResource = new Garvanex.Data.DefaultResource(CentralServer.CSObjectTypes.Cluster,
                CentralServer.ResourceType.ClusterStation, Properties.Resources.Utils_AssignServer_Title_None, 0);
            // Keeps _resource non-null before Load. A fresh Server never matches by reference the
            // object passed to Save.
            _resource = new CentralServer.Server();

            // The value is in seconds, because Load divides milliseconds by 1000. The range is 0
            // to 3600.
            AddValidationRule<FailoverViewModel, int>(() => FailoverTimeout,
                () => this,
                x => x.FailoverTimeout.IsInRange(0, 3600),
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 3600),
                Garvanex.Infrastructure.Validation.ValidationSeverity.Error);

            // The safe-load timeout has a higher lower bound of 60 seconds and uses its own error
            // text instead of the generic range message.
            AddValidationRule<FailoverViewModel, int>(() => FailoverSafeLoadTimeout,
                () => this,
                x => x.FailoverSafeLoadTimeout.IsInRange(60, 3600),
                x => Properties.Resources.FailoverViewModel_FailoverViewModel_TimeoutField_Error,
                Garvanex.Infrastructure.Validation.ValidationSeverity.Error);

            // The rule passes for failover nodes, whatever the value. Otherwise the recovery
            // timeout must be 0 to 600 seconds. The parent flag is read each time the rule is
            // evaluated.
            AddValidationRule<FailoverViewModel, int>(() => FailoverRecoveryTimeout,
                () => this,
                x => ((ServerViewModel)this.ParentViewModel).ServerDetailViewModel.IsFailoverNode 
                    || x.FailoverRecoveryTimeout.IsInRange(0, 600),
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, 600),
                Garvanex.Infrastructure.Validation.ValidationSeverity.Error);
            // The can-execute delegate always returns true, so the command is always enabled.
            ChangeFailoverClusterCommand = new Garvanex.Infrastructure.Bindings.Commands.HardCommand(
                ExecuteChangeFailoverClusterCommand, CanExecuteChangeFailoverClusterCommand);
            RegisterCommand(ChangeFailoverClusterCommand);
        }
        #endregion

        #region Commands
        /// <summary>
        /// Assigned once in the constructor. The private setter keeps the view's binding pointed at
        /// the same instance.
        /// </summary>
        public Garvanex.Infrastructure.Bindings.Commands.ICommand ChangeFailoverClusterCommand { get; private set; }

        #endregion

        #region Public Properties
        /// <summary>Gets or sets the failover auto recovery.</summary>
        public bool FailoverAutoRecovery
        {
            get { return _failoverAutoRecovery; }
            // The name string passed to SetProperty2 must match the property name, because the
            // view bindings and validation rules refer to the property by that name.
            set { SetProperty2(ref _failoverAutoRecovery, value, "FailoverAutoRecovery"); }
        }

        /// <summary>Gets or sets the timeout.</summary>
        public int FailoverRecoveryTimeout
        {
            get { return _failoverRecoveryTimeout; }
            set { SetProperty2(ref _failoverRecoveryTimeout, value, "FailoverRecoveryTimeout"); }
        }

        /// <summary>Gets or sets the failover safe load timeout.</summary>
        public int FailoverSafeLoadTimeout
        {
            get { return _failoverSafeLoadTimeout; }
            set { SetProperty2(ref _failoverSafeLoadTimeout, value, "FailoverSafeLoadTimeout"); }
        }

        /// <summary>Gets failover cluster image.</summary>
        [NotifyPropertyChanged(false)]
        public System.Drawing.Image FailoverClusterImage
        {
            get
            {
                // Returns null both when there is no resource and when the resource is the Id-0
                // default.
                return _failoverClusterResource != null && _failoverClusterResource.Id != 0 ?
                    Garvanex.Shell.Helpers.ImageHelper.GetImage16(_failoverClusterResource, ImageType.Normal) : null;
            }
        }

        /// <summary>Gets failover cluster title.</summary>
        [NotifyPropertyChanged(false)]
        public string FailoverClusterTitle
        {
            get
            {
                // The default resource set in the constructor is non-null, so its own title is
                // shown. The empty text appears only if the field is null.
                return _failoverClusterResource != null 
                    ? Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(_failoverClusterResource) 
                    : Properties.Resources.FailoverViewModel_FailoverClusterTitle_Empty;
            }
        }

        /// <summary>Gets the failover server image.</summary>
        [NotifyPropertyChanged(false)]
        public System.Drawing.Image FailoverServerImage
        {
            get
            {
                // Reads the field once, so the null check and GetImage16 use the same reference.
                var server = _failoverServer;
                return server != null ?
                    Garvanex.Shell.Helpers.ImageHelper.GetImage16(server, ImageType.Normal) : null;
            }
        }

        /// <summary>Gets the failover server title.</summary>
        [NotifyPropertyChanged(false)]
        public string FailoverServerTitle
        {
            get
            {
                return _failoverServer != null
                    ? Garvanex.Shell.Helpers.CsObjectHelpers.GetDisplayTitle(_failoverServer)
                    : Properties.Resources.FailoverViewModel_FailoverClusterTitle_Empty;
            }
        }

        /// <summary>Gets or sets the timeout.</summary>
        public int FailoverTimeout
        {
            get { return _failoverTimeout; }
            set { SetProperty2(ref _failoverTimeout, value, "FailoverTimeout"); }
        }

        #endregion

        #region Public Methods
        /// <summary>See <see cref="IPageViewModel"/>.</summary>
        /// <param name="resource">See <see cref="IPageViewModel.Load(ICSObject, ObjectResult)"/>.</param>
        /// <param name="response">See <see cref="IPageViewModel.Load(ICSObject, ObjectResult)"/>.</param>
        public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
        {
            // Edits work on a clone, so the caller's object is untouched until Save, which skips
            // writing when handed this same clone.
            _resource = (CentralServer.Server)resource.Clone();
            // An Id of 0 means none is assigned, and the current resource is left in place.
            if (_resource.FailoverClusterId != 0)
            {
                _failoverClusterResource =
                    Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Resource>(
                        _resource.FailoverClusterId, CentralServer.DatabaseType.Configuration);
            }
            if (_resource.FailoverServerId != 0)
            {
                _failoverServer =
                    Globals.CurrentSession.DataReader.GetCachedItem<CentralServer.Resource>(
                        _resource.FailoverServerId, CentralServer.DatabaseType.Configuration);
            }
            // The server stores milliseconds and the editors show seconds. Integer division drops
            // the remainder: 90500 becomes 90, which Save writes back as 90000.
            _failoverTimeout = _resource.FailoverTimeout / 1000;
            _failoverSafeLoadTimeout = _resource.FailoverSafeLoadTimeout / 1000;
            _failoverRecoveryTimeout = _resource.FailoverRecoveryTimeout / 1000;
            _failoverAutoRecovery = _resource.FailoverAutoRecovery;
            // Load assigns the fields directly, bypassing the property setters, so ResetChanges is
            // called after them.
            ResetChanges();
            UpdateState();
        }

        /// <summary>See <see cref="IPageViewModel"/>.</summary>
        /// <param name="resource">See <see cref="IPageViewModel.Save"/>.</param>
        /// <param name="request">See <see cref="IPageViewModel.Save"/>.</param>
        public void Save(CentralServer.ICSObject resource, CentralServer.UpdateRequest request)
        {
            // Called with the model's own clone, Save returns without writing anything.
            if (ReferenceEquals(resource, _resource))
            {
                return;
            }
            var server = (CentralServer.Server)resource;
            server.FailoverTimeout = _failoverTimeout * 1000;
            server.FailoverSafeLoadTimeout = _failoverSafeLoadTimeout * 1000;
            // On a failover node, the recovery timeout is written as 0 whatever the editor shows.
            // Otherwise, 45 seconds becomes 45000.
            server.FailoverRecoveryTimeout = ((ServerViewModel)this.ParentViewModel).ServerDetailViewModel.IsFailoverNode ? 0 : _failoverRecoveryTimeout * 1000;
            // A null cluster resource is written as Id 0.
            server.FailoverClusterId = _failoverClusterResource?.Id ?? 0;
            // Auto recovery is written as true only when the server is not a failover node and the
            // box is checked.
            server.FailoverAutoRecovery = !((ServerViewModel)this.ParentViewModel).ServerDetailViewModel.IsFailoverNode 
                && FailoverAutoRecovery;
        }

        /// <summary>
        /// Determines if the change failover cluster command can be executed.
        /// </summary>
        private bool CanExecuteChangeFailoverClusterCommand()
        {
            return true;
        }

        /// <summary>
        /// Execute the change failover cluster command.
        /// </summary>
        void ExecuteChangeFailoverClusterCommand()
        {
            // The selection dialog may replace _failoverClusterResource through the ref argument; the state
            // is refreshed only when it reports a change, so the cluster title and image are read
            // again.
            if (Garvanex.Shell.Views.Common.Utils.SelectFailoverCluster(ref _failoverClusterResource))
                UpdateState();
        }
        #endregion

        /// <summary>
        /// These fields carry TrackChanges, and Load calls ResetChanges after assigning them.
        /// </summary>
        [TrackChanges]
        private bool _failoverAutoRecovery;
        [TrackChanges]
        private int _failoverRecoveryTimeout;
        [TrackChanges]
        private int _failoverSafeLoadTimeout;
        /// <summary>
        /// Set only by Load. It carries no TrackChanges attribute, and no command in this model
        /// replaces it.
        /// </summary>
        private CentralServer.IResource _failoverServer;
        [TrackChanges]
        private int _failoverTimeout;
        /// <summary>
        /// Cluster resources are compared with ResourceEqualityComparer instead of the default
        /// comparer.
        /// </summary>
        [TrackChanges(typeof(Garvanex.Data.ResourceEqualityComparer))]
        private CentralServer.IResource _failoverClusterResource;
        /// <summary>
        /// Holds the clone made in Load. Save compares the incoming object against this reference.
        /// </summary>
        private CentralServer.Server _resource;
    }
}
