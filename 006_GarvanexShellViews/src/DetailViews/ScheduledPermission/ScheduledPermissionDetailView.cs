/*
 * A Windows Forms detail page for a scheduled permission, with a recipient, a resource, a start
 * and end date-time and an auto-delete flag. InitializeComponent builds the five editors in one
 * table and takes layout and captions from resources. At runtime OnLoad binds each editor to the
 * page's view model. The recipient and resource text boxes are read-only, and each has a button
 * bound to a select command.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.ScheduledPermission
{
    public class ScheduledPermissionDetailView : DetailPageView
    {
        private IContainer components;
        private GarvanexTableLayoutPanel _table;
        private GarvanexCheckBox _autoDelete;
        private GarvanexDateTime1 _dateTimeTo;
        private GarvanexDateTime1 _dateTimeFrom;
        private GarvanexIconEditBox _recipientId;
        private GarvanexIconEditBox _resourceId; 

        public ScheduledPermissionDetailView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // At design time both the base load logic and binding are skipped, so the designer
            // never reads ViewModel.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // This direct cast throws InvalidCastException if the page was given any other view
            // model type.
            ScheduledPermissionDetailViewModel viewModel = (ScheduledPermissionDetailViewModel)ViewModel;

            ControlBindings.BindResourceId
                (_recipientId.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.RecipientId);
            ControlBindings.AddCommandBinding
                (_recipientId.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectRecipientCommand);
            
            ControlBindings.BindResourceId
                (_resourceId.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ResourceId);
            ControlBindings.AddCommandBinding
                (_resourceId.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectResourceCommand);

            // The date editor and the time editor of one picker bind to Date and Time of the same
            // object, so together they form one start value.
            ControlBindings.AddBinding(_dateTimeFrom.DateTimeEdit.DateEdit, x => x.EditValue, viewModel.StartDateTime, x => x.Date);
            ControlBindings.AddBinding(_dateTimeFrom.DateTimeEdit.TimeEdit, x => x.EditValue, viewModel.StartDateTime, x => x.Time);

            ControlBindings.AddBinding(_dateTimeTo.DateTimeEdit.DateEdit, x => x.EditValue, viewModel.EndDateTime, x => x.Date);
            ControlBindings.AddBinding(_dateTimeTo.DateTimeEdit.TimeEdit, x => x.EditValue, viewModel.EndDateTime, x => x.Time);

            ControlBindings.AddBinding(_autoDelete.Edit, x => x.EditValue, viewModel, x => x.AutoDelete);

            // This maps property names to on-screen captions. For the date-times only the Time key
            // is set, and it uses the picker's caption.
            viewModel.FieldNames["RecipientId"] = _recipientId.Caption;
            viewModel.FieldNames["ResourceId"] = _resourceId.Caption;
            viewModel.StartDateTime.FieldNames["Time"] = _dateTimeFrom.Caption;
            viewModel.EndDateTime.FieldNames["Time"] = _dateTimeTo.Caption;

            // The error manager is registered after all bindings and captions are in place, and it
            // reads its errors from the view model.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer added no components, so the check is needed
            // before disposing.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Layout is suspended before any editor is added and resumed at the end. The table places
        /// recipient in row 0, resource in row 1, from in row 2, to in row 3 and auto-delete in row
        /// 4.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScheduledPermissionDetailView));
            this._table = new GarvanexTableLayoutPanel();
            this._autoDelete = new GarvanexCheckBox();
            this._dateTimeTo = new GarvanexDateTime1();
            this._dateTimeFrom = new GarvanexDateTime1();
            this._recipientId = new GarvanexIconEditBox();
            this._resourceId = new GarvanexIconEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoDelete.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._recipientId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._resourceId.IconTextEditProperties)).BeginInit();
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
            this._table.Controls.Add(this._autoDelete, 0, 4);
            this._table.Controls.Add(this._dateTimeTo, 0, 3);
            this._table.Controls.Add(this._dateTimeFrom, 0, 2);
            this._table.Controls.Add(this._recipientId, 0, 0);
            this._table.Controls.Add(this._resourceId, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _autoDelete
            // 
            this._autoDelete.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_autoDelete.Appearance.BackColor")));
            this._autoDelete.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._autoDelete, "_autoDelete");
            this._autoDelete.Checked = false;
            this._autoDelete.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_autoDelete.CheckEditProperties.AutoHeight")));
            this._autoDelete.CheckEditProperties.AutoWidth = true;
            this._autoDelete.CheckEditProperties.Caption = resources.GetString("_autoDelete.CheckEditProperties.Caption");
            this._autoDelete.CheckEditProperties.FullFocusRect = true;
            this._autoDelete.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._autoDelete.IsDescriptionVisible = true;
            this._autoDelete.Name = "_autoDelete";
            // 
            // _dateTimeTo
            // 
            resources.ApplyResources(this._dateTimeTo, "_dateTimeTo");
            this._dateTimeTo.IsDateVisible = true;
            this._dateTimeTo.Name = "_dateTimeTo";
            // 
            // _dateTimeFrom
            // 
            resources.ApplyResources(this._dateTimeFrom, "_dateTimeFrom");
            this._dateTimeFrom.IsDateVisible = true;
            this._dateTimeFrom.Name = "_dateTimeFrom";
            // 
            // _recipientId
            // 
            resources.ApplyResources(this._recipientId, "_recipientId");
            this._recipientId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recipientId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recipientId.IconTextEditProperties.Image = null;
            this._recipientId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._recipientId.IconTextEditProperties.ReadOnly = true;
            this._recipientId.IsButtonVisible = true;
            this._recipientId.Name = "_recipientId";
            // 
            // _resourceId
            // 
            resources.ApplyResources(this._resourceId, "_resourceId");
            this._resourceId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._resourceId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._resourceId.IconTextEditProperties.Image = null;
            this._resourceId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._resourceId.IconTextEditProperties.ReadOnly = true;
            this._resourceId.IsButtonVisible = true;
            this._resourceId.Name = "_resourceId";
            // 
            // ScheduledPermissionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = "ScheduledPermissionDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._autoDelete.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._recipientId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._resourceId.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
