/*
 * Builds a detail page for editing a quick-access item. It has a read-only resource field with a
 * picker button and a quick-access id text box of at most 32 characters, stacked in a two-row
 * table. When the page loads at run time, the page binds those controls to its view model. It then
 * registers an error manager on that view model and records the on-screen captions of both fields.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    public class QuickAccessItemDetailView : DetailPageView
    {
        #region Constructors

        public QuickAccessItemDetailView()
        {
            InitializeComponent();
        }

        #endregion 

        #region Event Handlers

        protected override void OnLoad(EventArgs e)
        {
            // Returning before base.OnLoad skips both the base load and the bindings while hosted
            // in the designer.
            if (DesignMode) return;

            base.OnLoad(e);
            BindViewModel();
        }

        #endregion

        #region Methods

        private void BindViewModel()
        {
            // A direct cast, so any other view model type throws InvalidCastException here.
            var viewModel = (QuickAccessItemDetailViewModel)ViewModel;

            ControlBindings.BindResourceId(_resourceId.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.ResourceId);
            ControlBindings.AddCommandBinding<GarvanexSimpleButton, QuickAccessItemDetailViewModel, ICommand>(
                _resourceId.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectResourceCommand, BindingOptions.None, BindingOptions.None);
            ControlBindings.AddBinding<GarvanexTextEdit, object, QuickAccessItemDetailViewModel, string>(
                _quickAccessId.TextEdit, x => x.EditValue, viewModel, y => y.QuickAccessId);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // The keys match the bound property names, so each property maps to its visible label.
            viewModel.FieldNames["ResourceId"] = _resourceId.Caption;
            viewModel.FieldNames["QuickAccessId"] = _quickAccessId.Caption;

            new DxPropertyErrorManager(this).DataSource = viewModel;
        }

        #endregion

        #region Fields

        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Panels

        private GarvanexTableLayoutPanel _table;

        #endregion 

        #region Controls

        private GarvanexTextBox _quickAccessId;
        private GarvanexIconEditBox _resourceId;

        #endregion

        #region Component Designer Generated Code

        /// <summary>
        /// The designer components container is released only on an explicit dispose, never from
        /// the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Layout and property initialization are suspended while the controls are configured, so
        /// each runs once when resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickAccessItemDetailView));
            this._table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._resourceId = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._quickAccessId = new Garvanex.Controls.UserControls.GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._resourceId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._quickAccessId.TextEditProperties)).BeginInit();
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
            this._table.Controls.Add(this._resourceId, 0, 0);
            this._table.Controls.Add(this._quickAccessId, 0, 1);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _resourceId
            // 
            resources.ApplyResources(this._resourceId, "_resourceId");
            this._resourceId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._resourceId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._resourceId.IconTextEditProperties.Image = null;
            this._resourceId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._resourceId.IconTextEditProperties.ReadOnly = true;
            this._resourceId.IsButtonVisible = true;
            this._resourceId.Name = "_resourceId";
            // 
            // _quickAccessId
            // 
            resources.ApplyResources(this._quickAccessId, "_quickAccessId");
            this._quickAccessId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._quickAccessId.Name = "_quickAccessId";
            this._quickAccessId.TextEditProperties.MaxLength = 32;
            // 
            // QuickAccessItemDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "QuickAccessItemDetailView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._resourceId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._quickAccessId.TextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
