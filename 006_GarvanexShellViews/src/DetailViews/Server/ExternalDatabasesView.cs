/*
 * A detail page that shows the view model's VA history database id in a read-only icon text box,
 * with a button that runs the view model's change command. ViewModel must be assigned before the
 * control loads, because OnLoad then wires every binding to that instance. A nonzero id is shown
 * as formatted text with an icon, and zero shows the None text with no icon.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Linq.Expressions;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ExternalDatabasesView : DetailPageView
    {
        ExternalDatabasesViewModel _serverViewModel = null;
        public override object ViewModel
        {
            get { return _serverViewModel; }
            // The cast throws InvalidCastException for any other view model type.
            set { _serverViewModel = (ExternalDatabasesViewModel)value; }
        }

        public ExternalDatabasesView()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // This runs after the base load, so ViewModel must already be set here.
            BindViewModel();
        }

        void BindViewModel()
        {
            var viewModel = (ExternalDatabasesViewModel)ViewModel;
            // Example: an id of 0 shows Resources.None. An id of 42 is formatted with the
            // VAHistoryDatabase object type name.
            ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, object, ExternalDatabasesViewModel, int>(_vaHistoryDatabaseId.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.VAHistoryDatabaseId, x => x != 0 ? Conversion.FormatWith(x, Globals.Formatters.CsObjectFormatter, CentralServer.CSObjectTypes.VAHistoryDatabase.ToString()) : Resources.None);
            // An id of 0 yields a null image, so the icon is cleared.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding<GarvanexIconTextEdit, object, ExternalDatabasesViewModel, int>(_vaHistoryDatabaseId.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.VAHistoryDatabaseId, x => x != 0 ? ImageHelper.GetImage16(CentralServer.CSObjectTypes.VAHistoryDatabase.GetImageType()) : null);


            ControlBindings.AddCommandBinding(_vaHistoryDatabaseId.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeVaHistoryDatabaseIdCommand);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = _serverViewModel });
            // The edit box caption is stored as the display name for this property, under its
            // nameof key.
            _serverViewModel.FieldNames[nameof(_serverViewModel.VAHistoryDatabaseId)] = _vaHistoryDatabaseId.Caption;
        }

        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        System.ComponentModel.IContainer components;
        private Controls.Layouts.GarvanexTableLayoutPanel _table;
        private Controls.UserControls.GarvanexIconEditBox _vaHistoryDatabaseId;

        /// <summary>
        /// The edit box is read only, so the id changes only through the button's command.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExternalDatabasesView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._vaHistoryDatabaseId = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vaHistoryDatabaseId.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            this.Panel.Controls.Add(this._table);
            resources.ApplyResources(this.Panel, "Panel");
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._vaHistoryDatabaseId, 0, 0);
            this._table.Name = "_table";
            resources.ApplyResources(this._vaHistoryDatabaseId, "_vaHistoryDatabaseId");
            this._vaHistoryDatabaseId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._vaHistoryDatabaseId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._vaHistoryDatabaseId.IconTextEditProperties.Image = null;
            this._vaHistoryDatabaseId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._vaHistoryDatabaseId.IconTextEditProperties.ReadOnly = true;
            this._vaHistoryDatabaseId.IsButtonVisible = true;
            this._vaHistoryDatabaseId.Name = "_vaHistoryDatabaseId";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExternalDatabasesView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._vaHistoryDatabaseId.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
