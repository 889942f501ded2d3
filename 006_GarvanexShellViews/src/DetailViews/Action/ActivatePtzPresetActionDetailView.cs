/*
 * Edits a PTZ preset action (title, target, priority and preset) in a five-row Windows Forms
 * table. The view model is set through ViewModel and wired once in OnBindViewModel, which must run
 * before any DataReceived event arrives. After that, each finished background load raises
 * DataReceived, and the view rebinds the preset lookup to the refreshed list. The priority lookup
 * gets its fixed list of choices only once.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActivatePtzPresetActionDetailView : ActionDetailView
    {
        #region Fields (10) 

        /// <summary>
        /// Created in the constructor around the priority lookup's properties; it gets its rows
        /// only later, in OnBindViewModel.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _ptzPriorityManager;
        /// <summary>
        /// Assigned in OnBindViewModel because it needs the view model's preset list;
        /// ViewModel_DataReceived relies on it already being set.
        /// </summary>
        private RepositoryItemLookUpEditManager _ptzManager; 
        private ActivatePtzPresetActionDetailViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private global::Garvanex.Controls.UserControls.GarvanexTextBox _title;
        private global::Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
        private global::Garvanex.Controls.UserControls.GarvanexLookupEditBox _ptz;
        private global::Garvanex.Controls.Controls.GarvanexSimpleButton _reload;
        private global::Garvanex.Controls.UserControls.GarvanexLookupEditBox _ptzPriority;

        #endregion Fields 
        #region Constructors (1) 

        public ActivatePtzPresetActionDetailView()
        {
            InitializeComponent();
            // The priority lookup is formatted and wrapped at construction, so binding later only
            // has to supply its rows.
            LookupHelpers.FormatForLookupEntry(_ptzPriority.LookUpEdit.Properties);
            _ptzPriorityManager = new RepositoryItemLookUpEditManager(_ptzPriority.LookUpEdit.Properties);
        }

        #endregion Constructors 
        #region Properties (1) 

        public override object ViewModel
        {
            get { return _viewModel; }
            // A value of any other type throws InvalidCastException here; null passes the cast.
            set { _viewModel = (ActivatePtzPresetActionDetailViewModel)value; }
        }

        #endregion Properties 
        #region Methods (5) 

        // Protected Methods (2) 

        protected override void OnBindViewModel()
        {
            ControlBindings.AddBinding<GarvanexTextEdit, string, ActivatePtzPresetActionDetailViewModel, string>(
                _title.TextEdit, x => x.Text, _viewModel, x => x.Title);
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, _viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand);
            _viewModel.DataReceived += ViewModel_DataReceived;
            // An empty key shows the "none" resource text. A preset id missing from the list, such
            // as one saved before the server answers, shows the stored PtzPresetTitle instead of a
            // blank.
            _ptzManager = LookupHelpers.BindLookupEditSource(_ptz.LookUpEdit.Properties, _viewModel.PtzPresets).HandleEmpty(string.Empty, Properties.Resources.PtzPreset_None).HandleNotInList(_viewModel.PtzPresetTitle);
            // Keeps that fallback text current whenever PtzPresetTitle changes, for example after
            // PtzPresetId is set.
            ControlBindings.AddActionBinding(this, _viewModel, x => x.PtzPresetTitle, (view, model) => _ptzManager.HandleNotInList(model.PtzPresetTitle));
            ControlBindings.AddBinding<GarvanexLookupEdit, object, ActivatePtzPresetActionDetailViewModel, string>(_ptz.LookUpEdit, x => x.EditValue, _viewModel, x => x.PtzPresetId);
            // The preset lookup is disabled while a load runs or when the list is empty.
            ControlBindings.AddBinding<GarvanexLookupEdit, bool, ActivatePtzPresetActionDetailViewModel, bool>(_ptz.LookUpEdit, x => x.Enabled, _viewModel, x => x.IsPtzEditable);
            ControlBindings.AddCommandBinding(_reload, _viewModel.LoadServerDataCommand);
            // Reload is only visible when the target's channel has a nonzero server id.
            ControlBindings.AddBinding<GarvanexSimpleButton, bool, ActivatePtzPresetActionDetailViewModel, bool>(_reload, x => x.Visible, _viewModel, x => x.HasServer);

            _ptzPriorityManager.BindLookupEditSource(_viewModel.PtzPriorities);
            // Priority values outside the 0 to 10 list are passed to PtzPriorityManagerNotInList,
            // which shows the raw number; a stored 15 displays as "15".
            _ptzPriorityManager.HandleNotInList(null);
            _ptzPriorityManager.NotInList += PtzPriorityManagerNotInList;
            ControlBindings.AddBinding<GarvanexLookupEdit, object, ActivatePtzPresetActionDetailViewModel, int>(_ptzPriority.LookUpEdit, x => x.EditValue, _viewModel, x => x.PtzPriority);
        }

        private void PtzPriorityManagerNotInList( object sender, RepositoryItemLookUpEditManager.NotInListEventArgs e )
        {
            e.DisplayText = e.Value.ToString();
        }

        private void ViewModel_DataReceived(object sender, EventArgs e)
        {
            // The view model keeps the same list instance, so rebinding makes the lookup show its
            // replaced contents.
            _ptzManager.BindLookupEditSource(_viewModel.PtzPresets);
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed only on an explicit Dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Table rows from top: title 0, target 1, priority 2, preset 3, reload 4; each edit box is
        /// capped at 380 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            components = new global::System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(ActivatePtzPresetActionDetailView));
            this._garvanexTableLayoutPanel1 = new global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._ptzPriority = new global::Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._reload = new global::Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._target = new global::Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new global::Garvanex.Controls.UserControls.GarvanexTextBox();
            this._ptz = new global::Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            ((global::System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._garvanexTableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._garvanexTableLayoutPanel1);
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Controls.SetChildIndex(this._garvanexTableLayoutPanel1, 0);
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this._garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            this._garvanexTableLayoutPanel1.Controls.Add(this._ptzPriority, 0, 2);
            this._garvanexTableLayoutPanel1.Controls.Add(this._reload, 0, 4);
            this._garvanexTableLayoutPanel1.Controls.Add(this._target, 0, 1);
            this._garvanexTableLayoutPanel1.Controls.Add(this._title, 0, 0);
            this._garvanexTableLayoutPanel1.Controls.Add(this._ptz, 0, 3);
            this._garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            // 
            // _ptzPriority
            // 
            resources.ApplyResources(this._ptzPriority, "_ptzPriority");
            this._ptzPriority.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._ptzPriority.Name = "_ptzPriority";
            // 
            // _reload
            // 
            resources.ApplyResources(this._reload, "_reload");
            this._reload.GarvanexControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.Action;
            this._reload.GarvanexControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.ActionDetailButton;
            this._reload.Name = "_reload";
            this._reload.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.True;
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new global::System.Drawing.Size(0, 0);
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _ptz
            // 
            resources.ApplyResources(this._ptz, "_ptz");
            this._ptz.EditMaximumSize = new global::System.Drawing.Size(380, 0);
            this._ptz.Name = "_ptz";
            // 
            // ActivatePtzPresetActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ActivatePtzPresetActionDetailView";
            ((global::System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._garvanexTableLayoutPanel1.ResumeLayout(false);
            this._garvanexTableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion Methods 
    }
}
