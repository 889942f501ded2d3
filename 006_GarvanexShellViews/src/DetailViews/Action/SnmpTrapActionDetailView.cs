/*
 * Edits an SNMP trap action and binds through the BindViewModel and UnbindViewModel overrides.
 * BindViewModel ties the action type and its selection command to the parent ActionViewModel. It
 * binds the title, target, host, port, community, trap OID and message to a
 * SnmpTrapActionDetailViewModel and then registers an error manager. UnbindViewModel clears those
 * bindings.
 */
using System;
using System.Linq.Expressions;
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
    public partial class SnmpTrapActionDetailView : Garvanex.Controls.Controls.GarvanexXtraView
    {
        public SnmpTrapActionDetailView()
        {
            this.InitializeComponent();
            ((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)this._actionType.GarvanexIconTextEditButton.IconTextEdit).Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // Only the message memo gets the field context menu and the popup manager; host, port,
            // community and trap OID take plain typed text.
            var snmpContextMenu = FieldMenu.CreateAndAttach(this._message.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Text));
            FieldPopupManager.Create(this.Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Text))
                .Register(this._message.MemoEdit);
        }

        protected override void BindViewModel()
        {
            // The cast throws if ViewModel is not a SnmpTrapActionDetailViewModel, and
            // ParentViewModel must be an ActionViewModel.
            var snmpTrapVM = (SnmpTrapActionDetailViewModel)this.ViewModel;

            this.ControlBindings.AddBinding(this._actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                (ActionViewModel)snmpTrapVM.ParentViewModel, x => x.ActionType,
                (x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)));
            this.ControlBindings.AddCommandBinding(this._actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)snmpTrapVM.ParentViewModel).SelectActionTypeCommand,
                BindingOptions.Enabled);

            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, snmpTrapVM, x => x.Title);

            this.ControlBindings.BindResourceId(this._target.GarvanexIconTextEditButton.IconTextEdit, snmpTrapVM, x => x.TargetId);
            this.ControlBindings.AddCommandBinding(this._target.GarvanexIconTextEditButton.SimpleButton, snmpTrapVM.ChangeTargetCommand,
                BindingOptions.Enabled);

            // These five fields bind the editors' Text property rather than EditValue.
            this.ControlBindings.AddBinding(this._host.TextEdit, x => x.Text, snmpTrapVM, x => x.Host);
            this.ControlBindings.AddBinding(this._port.TextEdit, x => x.Text, snmpTrapVM, x => x.Port);
            this.ControlBindings.AddBinding(this._community.TextEdit, x => x.Text, snmpTrapVM, x => x.Community);
            this.ControlBindings.AddBinding(this._trapOid.TextEdit, x => x.Text, snmpTrapVM, x => x.TrapOid);
            this.ControlBindings.AddBinding(this._message.MemoEdit, x => x.Text, snmpTrapVM, x => x.Message);

            // The error manager is registered after the bindings and takes the same view model as
            // its DataSource.
            this.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = snmpTrapVM
            });
        }

        protected override void UnbindViewModel()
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
        /// Rows run action type, title, target, host, port, community, trap OID, message. The
        /// community is capped at 32 characters and the message at 1024.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SnmpTrapActionDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._trapOid = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._port = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._host = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._target = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._message = new Garvanex.Controls.UserControls.GarvanexMemoBox();
            this._community = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._actionType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trapOid.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._message.MemoEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._community.TextEditProperties)).BeginInit();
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
            this.Table.Controls.Add(this._trapOid, 0, 6);
            this.Table.Controls.Add(this._port, 0, 4);
            this.Table.Controls.Add(this._host, 0, 3);
            this.Table.Controls.Add(this._target, 0, 2);
            this.Table.Controls.Add(this._message, 0, 7);
            this.Table.Controls.Add(this._community, 0, 5);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _trapOid
            // 
            resources.ApplyResources(this._trapOid, "_trapOid");
            this._trapOid.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._trapOid.Name = "_trapOid";
            this._trapOid.TextEditProperties.ReadOnly = false;
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._port.Name = "_port";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._host.Name = "_host";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IsButtonVisible = true;
            this._target.Name = "_target";
            // 
            // _message
            // 
            resources.ApplyResources(this._message, "_message");
            this._message.MemoEditProperties.MaxLength = 1024;
            this._message.MemoEditProperties.PreferredHeightLinesCount = 6;
            this._message.Name = "_message";
            // 
            // _community
            // 
            resources.ApplyResources(this._community, "_community");
            this._community.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._community.Name = "_community";
            this._community.TextEditProperties.MaxLength = 32;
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
            // SnmpTrapActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "SnmpTrapActionDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._trapOid.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._message.MemoEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._community.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
