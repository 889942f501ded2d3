/*
 * Edits a send-mail action. The constructor builds the form and attaches field-insertion menus.
 * The ViewModelBinding handler connects each editor to a SendMailActionDetailViewModel and its
 * parent ActionViewModel, and the ViewModelUnbinding handler empties those bindings.
 */
using System;
using System.Windows.Forms;

using CentralServer;

using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class SendMailActionDetailView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        public SendMailActionDetailView()
        {
            // InitializeComponent must run first, because every later line in the constructor
            // dereferences controls that are null until it creates them.
            this.InitializeComponent();
            ((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._actionType.GarvanexIconTextEditButton.IconTextEdit).Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // The subject and body each get a context menu of insertable fields from the Text
            // field map, and one popup manager hosted on Panel serves both editors.
            var subjectContextMenu = FieldMenu.CreateAndAttach(this._subject.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Text));
            var bodyContextMenu = FieldMenu.CreateAndAttach(this._body.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Text));
            var manager = FieldPopupManager.Create(this.Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Text));

            manager.Register(this._subject.TextEdit);
            manager.Register(this._body.MemoEdit);

            this.ViewModelBinding   += SendMailActionDetailView_ViewModelBinding;
            this.ViewModelUnbinding += SendMailActionDetailView_ViewModelUnbinding;
        }

        private void SendMailActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if ViewModel is not a SendMailActionDetailViewModel, and its
            // ParentViewModel must be an ActionViewModel.
            var emailVm = (SendMailActionDetailViewModel)this.ViewModel;

            // The action-type editor shows the parent's ActionType through the enum display-name
            // formatter, while its button runs the parent's SelectActionTypeCommand.
            this.ControlBindings.AddBinding(this._actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel)emailVm.ParentViewModel, x => x.ActionType,
                (x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)));
            this.ControlBindings.AddCommandBinding(this._actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)emailVm.ParentViewModel).SelectActionTypeCommand,
                BindingOptions.Enabled);

            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, emailVm, x => x.Title);

            // The designer makes the target editor read-only, so the target changes only through
            // ChangeTargetCommand on its button.
            this.ControlBindings.BindResourceId(this._target.GarvanexIconTextEditButton.IconTextEdit, emailVm, x => x.TargetId);
            this.ControlBindings.AddCommandBinding(this._target.GarvanexIconTextEditButton.SimpleButton, emailVm.ChangeTargetCommand,
                BindingOptions.Enabled);

            this.ControlBindings.AddBinding(this._to.TextEdit, x => x.EditValue, emailVm, x => x.To);
            this.ControlBindings.AddBinding(this._subject.TextEdit, x => x.EditValue, emailVm, x => x.Subject);
            this.ControlBindings.AddBinding(this._body.MemoEdit, x => x.EditValue, emailVm, x => x.Body);

            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = emailVm
            });
        }

        private void SendMailActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
                this.components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Stacks the editors in one column in rows 0 to 5: action type, title, target, to,
        /// subject, body. The body memo prefers six lines of height.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SendMailActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._body = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._subject = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._to = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._subject.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._to.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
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
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._body, 0, 5);
            this.Table.Controls.Add(this._subject, 0, 4);
            this.Table.Controls.Add(this._to, 0, 3);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.None;
            this._target.IconTextEditProperties.ReadOnly = true;
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _body
            // 
            resources.ApplyResources(this._body, "_body");
            this._body.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._body.Name = "_body";
            // 
            // _subject
            // 
            resources.ApplyResources(this._subject, "_subject");
            this._subject.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._subject.Name = "_subject";
            // 
            // _to
            // 
            resources.ApplyResources(this._to, "_to");
            this._to.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._to.Name = "_to";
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
            // SendMailActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SendMailActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._body.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._subject.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._to.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
