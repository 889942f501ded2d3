/*
 * Shows and edits an SMS-sending action as five stacked fields: action type, title, target, phone
 * number and message. The constructor attaches field helpers to the message box and subscribes to
 * the view-model binding events. On binding, each control is bound to the
 * SendSmsActionDetailViewModel (the action type to its parent ActionViewModel) and an error
 * manager is registered; on unbinding the bindings are cleared. The action type and target boxes
 * are read-only, so they change only through their button commands.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Data.Localization;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors.Repository;
using CentralServer;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;
using Garvanex.Infrastructure.Validation;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// Table rows, top to bottom, are action type (0), title (1), target (2), phone number (3) and
    /// message (4), as placed in InitializeComponent.
    /// </summary>
    public class SendSmsActionDetailView
        : Garvanex.Controls.Controls.GarvanexXtraView
    {
        private global::System.ComponentModel.IContainer components;
        private GarvanexScrollableControl Scrollable;
        private GarvanexPanel Panel;
        private global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
        private global::Garvanex.Controls.UserControls.GarvanexTextBox _title;
        protected global::Garvanex.Controls.UserControls.GarvanexIconEditBox _actionType;
        private global::Garvanex.Controls.UserControls.GarvanexIconEditBox _target;
        private global::Garvanex.Controls.UserControls.GarvanexTextBox _phoneNumber;
        private global::Garvanex.Controls.UserControls.GarvanexMemoBox _smsText;

        public SendSmsActionDetailView()
        {
            InitializeComponent();

            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = global::Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Both helpers use the Generic field map: a field menu on the message box's Edit and a
            // popup manager, hosted in Panel, registered on its MemoEdit.
            FieldMenu.CreateAndAttach(_smsText.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Generic));
            FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Generic))
                .Register(_smsText.MemoEdit);

            // Bindings are built in these handlers each time a view model is bound, and dropped
            // when it is unbound.
            ViewModelBinding += SendSmsActionDetailView_ViewModelBinding;
            ViewModelUnbinding += SendSmsActionDetailView_ViewModelUnbinding;
        }

        private void SendSmsActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type throws InvalidCastException here.
            var viewModel = (SendSmsActionDetailViewModel) ViewModel;

            // The action type lives on the parent ActionViewModel, not on this view model, and is
            // shown through the enum display-name formatter.
            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (ActionViewModel)viewModel.ParentViewModel, x => x.ActionType,x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter) );
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            // The target is bound by resource id; its box is read-only, so ChangeTargetCommand on
            // the button is the way to alter it.
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            ControlBindings.AddBinding(_phoneNumber.TextEdit, x => x.EditValue, viewModel, x => x.PhoneNumber);
            ControlBindings.AddBinding(_smsText.MemoEdit, x => x.EditValue, viewModel, x => x.SmsText);
            // Uses the view model as the error source for this view's controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void SendSmsActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        #region Component Designer generated code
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

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(SendSmsActionDetailView));
            Scrollable = new GarvanexScrollableControl();
            Panel = new GarvanexPanel();
            Table = new global::Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _target = new global::Garvanex.Controls.UserControls.GarvanexIconEditBox();
            _smsText = new global::Garvanex.Controls.UserControls.GarvanexMemoBox();
            _phoneNumber = new global::Garvanex.Controls.UserControls.GarvanexTextBox();
            _title = new global::Garvanex.Controls.UserControls.GarvanexTextBox();
            _actionType = new global::Garvanex.Controls.UserControls.GarvanexIconEditBox();
            Scrollable.Panel.SuspendLayout();
            Scrollable.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            Table.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(_target.IconTextEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(_smsText.MemoEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(_phoneNumber.TextEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(_actionType.IconTextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // Scrollable
            // 
            Scrollable.BackColor = Color.Transparent;
            resources.ApplyResources(Scrollable, "Scrollable");
            Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            Scrollable.Panel.Controls.Add(Panel);
            // 
            // Panel
            // 
            resources.ApplyResources(Panel, "Panel");
            Panel.BorderStyle = BorderStyles.NoBorder;
            Panel.ContentImageOffset = new Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_target, 0, 2);
            Table.Controls.Add(_smsText, 0, 4);
            Table.Controls.Add(_phoneNumber, 0, 3);
            Table.Controls.Add(_title, 0, 1);
            Table.Controls.Add(_actionType, 0, 0);
            Table.Name = "Table";
            // 
            // _target
            // 
            resources.ApplyResources(_target, "_target");
            _target.EditMaximumSize = new Size(380, 0);
            _target.IconTextEditButtonMaximumSize = new Size(0, 0);
            _target.IconTextEditProperties.Image = null;
            _target.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _target.IconTextEditProperties.ReadOnly = true;
            _target.IsButtonVisible = true;
            _target.Name = "_target";
            // 
            // _smsText
            // 
            resources.ApplyResources(_smsText, "_smsText");
            _smsText.EditMaximumSize = new Size(0, 0);
            _smsText.MemoEditProperties.PreferredHeightLinesCount = 6;
            _smsText.Name = "_smsText";
            // 
            // _phoneNumber
            // 
            resources.ApplyResources(_phoneNumber, "_phoneNumber");
            _phoneNumber.EditMaximumSize = new Size(380, 0);
            _phoneNumber.Name = "_phoneNumber";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(_actionType, "_actionType");
            _actionType.EditMaximumSize = new Size(380, 0);
            _actionType.IconTextEditButtonMaximumSize = new Size(0, 0);
            _actionType.IconTextEditProperties.Image = null;
            _actionType.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _actionType.IconTextEditProperties.ReadOnly = true;
            _actionType.IsButtonVisible = true;
            _actionType.Name = "_actionType";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "SendSmsActionDetailView";
            Scrollable.Panel.ResumeLayout(false);
            Scrollable.Panel.PerformLayout();
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(_target.IconTextEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(_smsText.MemoEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(_phoneNumber.TextEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(_actionType.IconTextEditProperties)).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
