/*
 * A DevExpress WinForms control that shows and edits the details of one action through a view
 * model. The constructor builds the control tree, makes the value-type lookup display-only and
 * subscribes to the base view's bind and unbind events. When a view model is attached, the bind
 * handler wires the controls to its properties and commands, and to the parent action view model
 * for the action type. On unbinding, every binding is cleared, and Dispose releases the designer's
 * component container.
 */
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors;
using System;
using Garvanex.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class OpcClientActionDetailView : Controls.Controls.GarvanexXtraView
    {
        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when managed cleanup is
        /// requested.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Controls.Controls.GarvanexScrollableControl Scrollable;
        private Controls.Controls.GarvanexPanel Panel;
        private Controls.Layouts.GarvanexTableLayoutPanel Table;
        private Controls.UserControls.GarvanexIconEditBox _target;
        private Controls.UserControls.GarvanexTextBox _title;
        protected Controls.UserControls.GarvanexIconEditBox _actionType;
        private Controls.Controls.GarvanexLabel garvanexLabel4;
        private Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Controls.UserControls.GarvanexTextBox _parameter1;
        private Controls.UserControls.GarvanexLookupEditBox _operator;
        private Controls.UserControls.GarvanexLookupEditBox _valueType;
        private Controls.UserControls.GarvanexIconEditBox _variable;
        private Controls.UserControls.GarvanexTextBox _parameter2;

        public OpcClientActionDetailView()
        {
            InitializeComponent();

            // Sets the prompt shown while the action type box holds no value.
            _actionType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            LookupHelpers.DefaultUi(_valueType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_valueType.LookUpEdit.Properties);

            // The value-type lookup is read-only, so its value comes only from the view model
            // binding.
            _valueType.LookUpEdit.HandleEmptyText = true;
            _valueType.LookUpEdit.HandleNotInList = true;
            _valueType.LookUpEdit.Properties.ReadOnly = true;

            // Binding is done per view model rather than once in the constructor, so the controls
            // follow whichever view model is attached.
            ViewModelBinding += OpcClientActionDetailView_ViewModelBinding;
            ViewModelUnbinding += OpcClientActionDetailView_ViewModelUnbinding;
        }

        private void OpcClientActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so any other view model type throws InvalidCastException here.
            var viewModel = (OpcClientActionDetailViewModel)ViewModel;

            // The action type lives on the parent view model, and its enum value is shown through
            // the display-name formatter.
            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue,
                                                        viewModel.ParentViewModel as ActionViewModel, x => x.ActionType,
                                                        x => Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter));

            // Unlike the `as` above, this casts directly, so the parent must be an
            // ActionViewModel.
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);

            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            // Gives the view model the on-screen caption of the target box under the TargetId
            // property name.
            viewModel.FieldNames[nameof(viewModel.TargetId)] = _target.Caption;
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            // One-way only: text and image come from the VariableId object, and a new variable is
            // picked solely through the command below, which also sets the button's visibility and
            // enabled state.
            ControlBindings.AddOneWayBinding(_variable.GarvanexIconTextEditButton.IconTextEdit, x => x.Text, viewModel.VariableId, x => x.Text);
            ControlBindings.AddOneWayBinding(_variable.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, viewModel.VariableId, x => x.Image);
            ControlBindings.AddCommandBinding(_variable.GarvanexIconTextEditButton.SimpleButton, viewModel, x => x.SelectVariableIdCommand,
                                              BindingOptions.Visible,
                                              BindingOptions.Enabled);

            // The list is filled before the EditValue binding on the next line, so the entries
            // exist when the bound value is first applied.
            _valueType.LookUpEdit.Properties.DataSource = viewModel.ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding(_valueType.LookUpEdit, x => x.EditValue, viewModel, x => x.ValueType);

            // The Parameter1 object drives the value, caption, description and visibility of this
            // row.
            ControlBindings.AddBinding(_parameter1.TextEdit, x => x.EditValue, viewModel.Parameter1, x => x.Value);
            ControlBindings.AddBinding(_parameter1.CaptionLabel, x => x.Text, viewModel.Parameter1, x => x.Caption);
            ControlBindings.AddBinding(_parameter1.DescriptionLabel, x => x.Text, viewModel.Parameter1, x => x.Description);
            ControlBindings.AddBinding(_parameter1, x => x.Visible, viewModel.Parameter1, x => x.IsVisible);

            // Registered after the bindings, with the view model as the source of property errors
            // shown on the controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OpcClientActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding made in the bind handler, so a later view model starts without
            // stale ones.
            ControlBindings.Clear();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When disposing is false, managed cleanup is skipped. The container is also null if
            // InitializeComponent never ran.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region fold Generated-Code 'Component Designer generated code'
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpcClientActionDetailView));
            this.Scrollable = new Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Controls.Controls.GarvanexPanel();
            this.Table = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._target = new Controls.UserControls.GarvanexIconEditBox();
            this._title = new Controls.UserControls.GarvanexTextBox();
            this._actionType = new Controls.UserControls.GarvanexIconEditBox();
            this.garvanexTableLayoutPanel1 = new Controls.Layouts.GarvanexTableLayoutPanel();
            this._parameter2 = new Controls.UserControls.GarvanexTextBox();
            this._parameter1 = new Controls.UserControls.GarvanexTextBox();
            this._operator = new Controls.UserControls.GarvanexLookupEditBox();
            this._valueType = new Controls.UserControls.GarvanexLookupEditBox();
            this._variable = new Controls.UserControls.GarvanexIconEditBox();
            this.garvanexLabel4 = new Controls.Controls.GarvanexLabel();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).BeginInit();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameter2.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._parameter1.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._variable.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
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
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._actionType, 0, 0);
            this.Table.Controls.Add(this.garvanexTableLayoutPanel1, 0, 4);
            this.Table.Controls.Add(this.garvanexLabel4, 0, 3);
            this.Table.LineColor = System.Drawing.Color.Empty;
            this.Table.LineWidth = 0F;
            this.Table.Name = "Table";
            // 
            // _target
            // 
            resources.ApplyResources(this._target, "_target");
            this._target.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._target.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._target.IconTextEditProperties.Image = null;
            this._target.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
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
            this._actionType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._actionType.IconTextEditProperties.Image = null;
            this._actionType.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._actionType.IconTextEditProperties.ReadOnly = true;
            this._actionType.IsButtonVisible = true;
            this._actionType.Name = "_actionType";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._parameter2, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._parameter1, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._operator, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._valueType, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._variable, 0, 0);
            this.garvanexTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            this.garvanexTableLayoutPanel1.LineWidth = 0F;
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _parameter2
            // 
            resources.ApplyResources(this._parameter2, "_parameter2");
            this._parameter2.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._parameter2.Name = "_parameter2";
            // 
            // _parameter1
            // 
            resources.ApplyResources(this._parameter1, "_parameter1");
            this._parameter1.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._parameter1.Name = "_parameter1";
            // 
            // _operator
            // 
            resources.ApplyResources(this._operator, "_operator");
            this._operator.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._operator.Name = "_operator";
            // 
            // _valueType
            // 
            resources.ApplyResources(this._valueType, "_valueType");
            this._valueType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._valueType.Name = "_valueType";
            // 
            // _variable
            // 
            resources.ApplyResources(this._variable, "_variable");
            this._variable.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._variable.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._variable.IconTextEditProperties.Image = null;
            this._variable.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            this._variable.IconTextEditProperties.ReadOnly = true;
            this._variable.IsButtonVisible = true;
            this._variable.Name = "_variable";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StyleController;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlLabelHeader;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // OpcClientActionDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "OpcClientActionDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._target.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._actionType.IconTextEditProperties)).EndInit();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._parameter2.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._parameter1.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._variable.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
