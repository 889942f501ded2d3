using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using CentralServer;
using Garvanex.Controls.BaseUserControls;
using Color = System.Drawing.Color;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ModbusClientActionDetailView : GarvanexXtraView
    {
        #region Fields

        private System.ComponentModel.IContainer components;
        private GarvanexPanel Panel;
        private GarvanexScrollableControl Scrollable;
        private GarvanexTableLayoutPanel Table;
        protected GarvanexIconEditBox _actionType;
        private GarvanexLookupEditBox _dataModel;
        private GarvanexTextBox _value;
        private GarvanexLookupEditBox _size;
        private GarvanexTextBox _address;
        private GarvanexIconEditBox _target;
        private GarvanexTextBox _title;

        #endregion

        #region Construction

        public ModbusClientActionDetailView()
        {
            InitializeComponent();

            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Resources.EventDetailView_BindViewModel_NullValuePrompt;
            _dataModel.LookUpEdit.Properties.DefaultUi();
            _dataModel.LookUpEdit.Properties.FormatForLookupEntry();
            _dataModel.LookUpEdit.HandleNotInList = true;
            _dataModel.LookUpEdit.HandleEmptyText = true;

            _size.LookUpEdit.Properties.DefaultUi();
            _size.LookUpEdit.Properties.FormatForLookupEntry();
            _size.LookUpEdit.Properties.DataSource = new[] { 1, 2 }
                .ToLookupEntryList(x => x, x => x.FormatWith(RegisterSizeFormatter.Default));
            _size.LookUpEdit.HandleNotInList = true;
            _size.LookUpEdit.HandleEmptyText = true;

            ViewModelBinding += ModbusClientActionDetailView_ViewModelBinding;
            ViewModelUnbinding += ModbusClientActionDetailView_ViewModelUnbinding;
        }

        #endregion

        #region Event handling

        private void ModbusClientActionDetailView_ViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (ModbusClientActionDetailViewModel) ViewModel;

            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                                       (ActionViewModel)vm.ParentViewModel, x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton,
                                              ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand);
            ControlBindings.AddBinding(_title.Edit, x => x.Text, vm, x => x.Title);
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, vm.ChangeTargetCommand);
            ControlBindings.AddBinding(_address.Edit, x => x.EditValue, vm, x => x.Address);
            _dataModel.LookUpEdit.Properties.DataSource = vm.DataModels.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.Register(new DisposableAction(
                                         () => _dataModel.LookUpEdit.Properties.DataSource = null));
            ControlBindings.AddBinding(_dataModel.Edit, x => x.EditValue, vm, x => x.DataModel);
            ControlBindings.AddBinding(_size.Edit, x => x.EditValue, vm, x => x.Size);
            ControlBindings.AddBinding(_size, x => x.Visible, vm, x => x.IsSizeApplicable);

            ControlBindings.AddBinding(_value.TextEdit, x => x.EditValue, vm, x => x.Value);

            vm.FieldNames["Title"] = _title.Caption;
            vm.FieldNames["Address"] = _address.Caption;
            vm.FieldNames["DataModel"] = _dataModel.Caption;
            vm.FieldNames["Size"] = _size.Caption;
            vm.FieldNames["Value"] = _value.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = vm});
        }

        private void ModbusClientActionDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            ControlBindings.Clear();
        }

        #endregion

        #region Designer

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
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(ModbusClientActionDetailView));
            Scrollable = new GarvanexScrollableControl();
            Panel = new GarvanexPanel();
            Table = new GarvanexTableLayoutPanel();
            _value = new GarvanexTextBox();
            _address = new GarvanexTextBox();
            _target = new GarvanexIconEditBox();
            _title = new GarvanexTextBox();
            _actionType = new GarvanexIconEditBox();
            _dataModel = new GarvanexLookupEditBox();
            _size = new GarvanexLookupEditBox();
            Scrollable.Panel.SuspendLayout();
            Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(Panel)).BeginInit();
            Panel.SuspendLayout();
            Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_value.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_address.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_actionType.IconTextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // Scrollable
            // 
            Scrollable.BackColor = System.Drawing.Color.Transparent;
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
            Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_size, 0, 5);
            Table.Controls.Add(_dataModel, 0, 4);
            Table.Controls.Add(_value, 0, 6);
            Table.Controls.Add(_address, 0, 3);
            Table.Controls.Add(_target, 0, 2);
            Table.Controls.Add(_title, 0, 1);
            Table.Controls.Add(_actionType, 0, 0);
            Table.LineColor = System.Drawing.Color.Empty;
            Table.LineWidth = 0F;
            Table.Name = "Table";
            // 
            // _value
            // 
            resources.ApplyResources(_value, "_value");
            _value.EditMaximumSize = new System.Drawing.Size(380, 0);
            _value.Name = "_value";
            // 
            // _address
            // 
            resources.ApplyResources(_address, "_address");
            _address.EditMaximumSize = new System.Drawing.Size(380, 0);
            _address.Name = "_address";
            // 
            // _target
            // 
            resources.ApplyResources(_target, "_target");
            _target.EditMaximumSize = new System.Drawing.Size(380, 0);
            _target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _target.IconTextEditProperties.Image = null;
            _target.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            _target.IconTextEditProperties.ReadOnly = true;
            _target.IsButtonVisible = true;
            _target.Name = "_target";
            // 
            // _title
            // 
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            // 
            // _actionType
            // 
            resources.ApplyResources(_actionType, "_actionType");
            _actionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            _actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _actionType.IconTextEditProperties.Image = null;
            _actionType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            _actionType.IconTextEditProperties.ReadOnly = true;
            _actionType.IsButtonVisible = true;
            _actionType.Name = "_actionType";
            // 
            // _dataModel
            // 
            resources.ApplyResources(_dataModel, "_dataModel");
            _dataModel.EditMaximumSize = new System.Drawing.Size(380, 0);
            _dataModel.Name = "_dataModel";
            // 
            // _size
            // 
            resources.ApplyResources(_size, "_size");
            _size.EditMaximumSize = new System.Drawing.Size(380, 0);
            _size.Name = "_size";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(Scrollable);
            this.Name = "ModbusClientActionDetailView";
            Scrollable.Panel.ResumeLayout(false);
            Scrollable.Panel.PerformLayout();
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(Panel)).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_value.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_address.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_actionType.IconTextEditProperties)).EndInit();
            ResumeLayout(false);

        }

        #endregion
    }
}
