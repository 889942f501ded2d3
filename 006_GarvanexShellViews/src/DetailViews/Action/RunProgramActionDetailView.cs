/*
 * Provides the editing form for a run-program action. InitializeComponent stacks five editors in
 * one column: title, target, file path, parameters and window mode. The constructor then adds the
 * field menu and field popup to the parameters editor only. Once ViewModel holds a
 * RunProgramActionDetailViewModel, OnBindViewModel fills the window-mode list and binds each
 * editor to a view-model property. It also wires the target button to the model's change-target
 * command.
 */
using System;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Tools;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class RunProgramActionDetailView : ActionDetailView
    {
        private RunProgramActionDetailViewModel _viewModel;
        private System.ComponentModel.IContainer components;
        private GarvanexTableLayoutPanel _garvanexTableLayoutPanel1;
        private GarvanexTextBox _title;
        private GarvanexTextBox _parameters;
        private GarvanexTextBox _filePath;
        private GarvanexLookupEditBox _windowMode;
        private GarvanexIconEditBox _target;

        public RunProgramActionDetailView()
        {
            InitializeComponent();

            // Only the parameters editor gets the field menu and popup; the title and file path
            // editors are plain text boxes.
            FieldMenu.CreateAndAttach(_parameters.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Normal));

            FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Normal))
                .Register(_parameters.TextEdit);
        }

        #region Properties

        public override object ViewModel
        {
            get { return _viewModel; }
            // The cast throws InvalidCastException for any other view model type, so
            // OnBindViewModel can rely on _viewModel having Title, FilePath, Parameters,
            // WindowMode and ChangeTargetCommand.
            set { _viewModel = (RunProgramActionDetailViewModel)value; }
        }

        #endregion

        #region Function Members

        protected override void OnBindViewModel()
        {
            // The window-mode list gets its items from the global lookup before its EditValue is
            // bound to WindowMode below.
            LookupHelpers.BindLookupEditSource(_windowMode.LookUpEdit.Properties, Globals.Lookups.RunProgramWindowModes);

            // The target edit is read-only (see InitializeComponent), so TargetId is shown here
            // but changed only through the button's command.
            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, _viewModel, x => x.TargetId);

            // BindingOptions.Enabled lets the command drive whether the target button is enabled.
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, _viewModel.ChangeTargetCommand,
                BindingOptions.Enabled);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, _viewModel, x => x.Title);
            ControlBindings.AddBinding(_filePath.TextEdit, x => x.Text, _viewModel, x => x.FilePath);
            ControlBindings.AddBinding(_parameters.TextEdit, x => x.Text, _viewModel, x => x.Parameters);
            ControlBindings.AddBinding(_windowMode.LookUpEdit, x => x.EditValue, _viewModel, x => x.WindowMode);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when one exists, then lets the base release the rest
            // of the view.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Rows are title 0, target 1, file path 2, parameters 3, window mode 4, and each editor is
        /// capped at 380 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RunProgramActionDetailView));
            _garvanexTableLayoutPanel1 = new GarvanexTableLayoutPanel();
            _target = new GarvanexIconEditBox();
            _windowMode = new GarvanexLookupEditBox();
            _parameters = new GarvanexTextBox();
            _filePath = new GarvanexTextBox();
            _title = new GarvanexTextBox();
            ((System.ComponentModel.ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            ScrollableControl.Panel.SuspendLayout();
            ScrollableControl.SuspendLayout();
            _garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_target.IconTextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_parameters.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_filePath.TextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).BeginInit();
            SuspendLayout();
            //
            // Panel
            //
            Panel.Controls.Add(_garvanexTableLayoutPanel1);
            resources.ApplyResources(Panel, "Panel");
            Panel.Controls.SetChildIndex(_garvanexTableLayoutPanel1, 0);
            //
            // ScrollableControl
            //
            resources.ApplyResources(ScrollableControl, "ScrollableControl");
            //
            // _garvanexTableLayoutPanel1
            //
            resources.ApplyResources(_garvanexTableLayoutPanel1, "_garvanexTableLayoutPanel1");
            _garvanexTableLayoutPanel1.Controls.Add(_target, 0, 1);
            _garvanexTableLayoutPanel1.Controls.Add(_windowMode, 0, 4);
            _garvanexTableLayoutPanel1.Controls.Add(_parameters, 0, 3);
            _garvanexTableLayoutPanel1.Controls.Add(_filePath, 0, 2);
            _garvanexTableLayoutPanel1.Controls.Add(_title, 0, 0);
            _garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            _garvanexTableLayoutPanel1.LineWidth = 0f;
            _garvanexTableLayoutPanel1.Name = "_garvanexTableLayoutPanel1";
            //
            // _target
            //
            resources.ApplyResources(_target, "_target");
            _target.EditMaximumSize = new System.Drawing.Size(380, 0);
            _target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _target.IconTextEditProperties.Image = null;
            _target.IconTextEditProperties.ImageHorizontalAlignment =
                Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _target.IconTextEditProperties.ReadOnly = true;
            _target.IsButtonVisible = true;
            _target.Name = "_target";
            //
            // _windowMode
            //
            resources.ApplyResources(_windowMode, "_windowMode");
            _windowMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            _windowMode.Name = "_windowMode";
            //
            // _parameters
            //
            resources.ApplyResources(_parameters, "_parameters");
            _parameters.EditMaximumSize = new System.Drawing.Size(380, 0);
            _parameters.Name = "_parameters";
            //
            // _filePath
            //
            resources.ApplyResources(_filePath, "_filePath");
            _filePath.EditMaximumSize = new System.Drawing.Size(380, 0);
            _filePath.Name = "_filePath";
            //
            // _title
            //
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            //
            // RunProgramActionDetailView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "RunProgramActionDetailView";
            ((System.ComponentModel.ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            ScrollableControl.Panel.ResumeLayout(false);
            ScrollableControl.Panel.PerformLayout();
            ScrollableControl.ResumeLayout(false);
            ScrollableControl.PerformLayout();
            _garvanexTableLayoutPanel1.ResumeLayout(false);
            _garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_target.IconTextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_parameters.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_filePath.TextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize)_title.TextEditProperties).EndInit();
            ResumeLayout(false);
        }

        #endregion
    }
}
