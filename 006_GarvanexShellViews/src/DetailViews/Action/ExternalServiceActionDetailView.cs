/*
 * Provides the editor for an action that sends data to an external service, built from DevExpress
 * controls. The constructor builds the layout and prepares the target-action lookup and the field
 * menus for the data memo. BindViewModel then wires each editor to an
 * ExternalServiceActionDetailViewModel through ControlBindings, except action type, which binds to
 * the parent ActionViewModel. UnbindViewModel clears those bindings. BindViewModel requires
 * ViewModel and its ParentViewModel to already hold those types, or its casts throw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.Helpers.LookupHelpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors.Controls;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ExternalServiceActionDetailView : GarvanexXtraView
    {
        /// <summary>
        /// Wraps the lookup's repository properties; created once in the constructor and reused in
        /// BindViewModel for the list source and display of empty or unknown values.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _targetActionManager;
        private System.ComponentModel.IContainer components; // Designer variable; leave space underneath
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private GarvanexTableLayoutPanel Table;
        private GarvanexTextBox _title;
        protected GarvanexIconEditBox _actionType;
        private GarvanexIconEditBox _target;
        private GarvanexIconEditBox _externalService;
        private GarvanexLookupEditBox _targetAction;
        private GarvanexMemoBox _text;

        /// <summary>Initializes a new instance of the class.</summary>
        public ExternalServiceActionDetailView()
        {
            // Must run first: every following line dereferences controls that InitializeComponent
            // creates, and would throw NullReferenceException otherwise.
            InitializeComponent();
            ((RepositoryItemTextEdit)_actionType.GarvanexIconTextEditButton.IconTextEdit.Properties).NullValuePrompt =
                Resources.EventDetailView_BindViewModel_NullValuePrompt;
            _targetAction.LookUpEdit.Properties.FormatForLookupEntry();
            // Wraps the same Properties object that was formatted for lookup entry on the line
            // above.
            _targetActionManager = new RepositoryItemLookUpEditManager(_targetAction.LookUpEdit.Properties);
            // The same default field map feeds both the attached menu on the memo's editor and a
            // popup manager hosted by Panel for its MemoEdit.
            FieldMenu.CreateAndAttach(_text.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Default));
            FieldPopupManager
                .Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Default))
                .Register(_text.MemoEdit);
        }

        protected override void BindViewModel()
        {
            // A direct cast, so a view model of any other type throws InvalidCastException here.
            var viewModel = (ExternalServiceActionDetailViewModel) ViewModel;

            // Bind Action Type
            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel) viewModel.ParentViewModel, x => x.ActionType,
                actionType => actionType.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
                , null, DataSourceUpdateMode.OnPropertyChanged);
            // The select command also comes from the parent view model, matching the action type
            // value bound above it.
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton,
                ((ActionViewModel) viewModel.ParentViewModel).SelectActionTypeCommand);

            //Bind Title
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            //Bind ResourceId
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            //Bind visibility
            ControlBindings.AddOneWayBinding(_target, x => x.Visible, viewModel, x => x.IsTargetAssignable);

            //Bind Data
            ControlBindings.AddBinding(_text.MemoEdit, x => x.EditValue, viewModel, x => x.Data);


            //Bind external service
            ControlBindings.BindResourceId(_externalService.GarvanexIconTextEditButton.IconTextEdit, viewModel,
                x => x.ExternalServiceId);
            ControlBindings.AddCommandBinding(_externalService.GarvanexIconTextEditButton.SimpleButton,
                viewModel.SelectExternalServiceCommand);

            // The source is set before empty and not-in-list handling is configured on the
            // manager.
            _targetActionManager.BindLookupEditSource(viewModel.Actions);
            // An empty string shows the TargetAction_None text; an id missing from Actions shows
            // ActionTitle as read at bind time.
            _targetActionManager.HandleEmpty(string.Empty, Resources.TargetAction_None)
                .HandleNotInList(viewModel.ActionTitle);

            // Whenever ActionId changes, the not-in-list text is refreshed from the model's
            // current ActionTitle, since the value passed above would otherwise stay fixed.
            ControlBindings.AddActionBinding(this, viewModel, x => x.ActionId,
                (view, model) => { _targetActionManager.HandleNotInList(model.ActionTitle); });

            ControlBindings.AddBinding(_targetAction.LookUpEdit, x => x.EditValue, viewModel, x => x.ActionId);

            // Keys are the view model's property names, each paired with the caption of the editor
            // bound to it.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["ActionId"] = _targetAction.Caption;
            viewModel.FieldNames["ExternalServiceId"] = _externalService.Caption;
            // Registered last, once all bindings exist, with ViewModel as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
        }


        protected override void UnbindViewModel()
        {
            // Removes every binding added in BindViewModel, so a later bind starts from none.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Releases the designer container only when disposing is true, then defers to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks six editors in one table column, rows 0 to 5, inside Panel inside Scrollable.
        /// Layout is suspended and each ISupportInitialize target begun before setup, then all are
        /// resumed and ended after.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalServiceActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._targetAction = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            this._externalService = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._text = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._externalService.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.MemoEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._text, 0, 5);
            this.Table.Controls.Add(this._targetAction, 0, 4);
            this.Table.Controls.Add(this._externalService, 0, 3);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _targetAction
            // 
            resources.ApplyResources(this._targetAction, "_targetAction");
            this._targetAction.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._targetAction.Name = "_targetAction";
            // 
            // _externalService
            // 
            resources.ApplyResources(this._externalService, "_externalService");
            this._externalService.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._externalService.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._externalService.IconTextEditProperties.Image = null;
            this._externalService.IconTextEditProperties.ImageHorizontalAlignment =
                    Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            this._externalService.IconTextEditProperties.ReadOnly = true;
            this._externalService.IsButtonVisible = true;
            this._externalService.Name = "_externalService";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment =
                    Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(this._actionType, "_actionType");
            this._actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._actionType.Name = "_actionType";
            // 
            // _text
            // 
            resources.ApplyResources(this._text, "_text");
            this._text.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._text.Name = "_text";
            // 
            // ExternalServiceActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "ExternalServiceActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._externalService.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._text.MemoEditProperties)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
