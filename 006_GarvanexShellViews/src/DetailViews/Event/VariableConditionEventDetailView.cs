/*
 * A WinForms detail view for editing a variable-condition event: its event type, title and source,
 * plus a value type, comparison operator and value. The constructor builds the controls and styles
 * the two lookup editors, then subscribes to the view model binding events. When a view model is
 * attached, the binding handler wires each control to it (event type to the parent
 * EventViewModel), fills the lookup lists, copies label captions into FieldNames and registers an
 * error manager. On unbinding, all control bindings are cleared.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using Controls.Controls;
    using CentralServer;

    public class VariableConditionEventDetailView : GarvanexXtraView
    {
        private IContainer components = null;

        public VariableConditionEventDetailView()
        {
            // Must run first, since every later statement in the constructor touches controls that
            // it creates.
            InitializeComponent();

            _eventType.GarvanexIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            // The operator and value-type lookups get the same default look and entry formatting,
            // so both show the formatted entries that the binding handler supplies later.
            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(this._operator.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(this._operator.Properties);

            this._operator.HandleEmptyText = true;
            this._operator.HandleNotInList = true;

            Garvanex.Controls.Helpers.LookupHelpers.DefaultUi(this._valueType.Properties);
            Garvanex.Controls.Helpers.LookupHelpers.FormatForLookupEntry(this._valueType.Properties);

            this._valueType.HandleEmptyText = true;
            this._valueType.HandleNotInList = true;

            // Binding is deferred to these events because the view model is not known at
            // construction time.
            ViewModelBinding += VariableConditionEventDetailView_ViewModelBinding;
            ViewModelUnbinding += VariableConditionEventDetailView_ViewModelUnbinding;
        }

        void VariableConditionEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // This throws InvalidCastException if a view model of another type is attached; the
            // casts of ParentViewModel below likewise assume an EventViewModel parent.
            var vm = (VariableConditionEventDetailViewModel)ViewModel;

            // The event type is stored on the parent event view model, not on this one, and is
            // shown through the enum display-name formatter.
            ControlBindings.AddBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, (EventViewModel)vm.ParentViewModel, x => x.EventType, x => Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter, null));
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, ((EventViewModel)vm.ParentViewModel).SelectEventTypeCommand, BindingOptions.RequireEnabled);


            //Bind TEXT EDIT Control
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);

            //Bind source IconTextEdit
            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, vm, y => y.SourceId, x => x == 0 ? Garvanex.Shell.Properties.Resources.EventDetailViewModel_SourcetTitle_Empty : Conversion.FormatWith(x, Globals.Formatters.ResourceDisplayNameFormatter, null)
                );
            // A SourceId of 0 means no source: the text binding above shows the empty-source
            // resource string and this binding clears the image. Otherwise the image is looked up
            // from the session cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.Image, vm, y => y.SourceId,
            x => x != 0 ? ImageHelper.GetImage16(Helpers.CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);


            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, vm.ChangeSourceCommand, BindingOptions.RequireEnabled);

            //bind operator and value type


            _operator.Properties.DataSource = ((VariableConditionEventDetailViewModel)ViewModel).Operators.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            // The lookup lists are filled before the EditValue bindings below, so the bound values
            // have entries to match.
            _valueType.Properties.DataSource = ((VariableConditionEventDetailViewModel)ViewModel).ValueTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ControlBindings.AddBinding(_operator, x => x.EditValue, vm, x => x.Operator);
            ControlBindings.AddBinding(_valueType, x => x.EditValue, vm, x => x.ValueType);

            ControlBindings.AddBinding(_value, x => x.EditValue, vm, x => x.Value);

            // FieldNames is keyed by property name and takes the captions applied from resources,
            // so names shown for these fields match the on-screen labels.
            vm.FieldNames["Operator"] = _operatorLabel.Text;
            vm.FieldNames["Value"] = _valueLabel.Text;
            vm.FieldNames["ValueType"] = _valueTypeLabel.Text;

            // The error manager is registered on the same ControlBindings that the unbinding
            // handler clears.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        void VariableConditionEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // This clears the bindings so that a later binding to another view model does not add
            // to the old ones.
            ControlBindings.Clear();
        }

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
        /// The outer Table stacks event type, title, source, heading and the inner table in rows 0
        /// to 4. The inner table puts a label, editor and description in rows 0 to 8 for value
        /// type, operator and value. Layout is suspended until every control is configured.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VariableConditionEventDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.GarvanexPanel();
            this.Table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._source = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this._title = new Garvanex.Controls.UserControls.GarvanexTextBox();
            this._eventType = new Garvanex.Controls.UserControls.GarvanexIconEditBox();
            this.garvanexTableLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._valueType = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._operator = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this._value = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._operatorLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._valueLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._valueTypeLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._valueTypeDescriptionLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._operatorDescriptionLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this._valueDescriptionLabel = new Garvanex.Controls.Controls.GarvanexLabel();
            this.garvanexLabel4 = new Garvanex.Controls.Controls.GarvanexLabel();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).BeginInit();
            this.garvanexTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valueType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._operator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._value.Properties)).BeginInit();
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
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.Controls.Add(this.garvanexTableLayoutPanel1, 0, 4);
            this.Table.Controls.Add(this.garvanexLabel4, 0, 3);
            this.Table.Name = "Table";
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._eventType.IconTextEditProperties.Image = null;
            this._eventType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._eventType.IconTextEditProperties.ReadOnly = true;
            this._eventType.IsButtonVisible = true;
            this._eventType.Name = "_eventType";
            // 
            // garvanexTableLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexTableLayoutPanel1, "garvanexTableLayoutPanel1");
            this.garvanexTableLayoutPanel1.Controls.Add(this._valueType, 0, 1);
            this.garvanexTableLayoutPanel1.Controls.Add(this._operator, 0, 4);
            this.garvanexTableLayoutPanel1.Controls.Add(this._value, 0, 7);
            this.garvanexTableLayoutPanel1.Controls.Add(this._operatorLabel, 0, 3);
            this.garvanexTableLayoutPanel1.Controls.Add(this._valueLabel, 0, 6);
            this.garvanexTableLayoutPanel1.Controls.Add(this._valueTypeLabel, 0, 0);
            this.garvanexTableLayoutPanel1.Controls.Add(this._valueTypeDescriptionLabel, 0, 2);
            this.garvanexTableLayoutPanel1.Controls.Add(this._operatorDescriptionLabel, 0, 5);
            this.garvanexTableLayoutPanel1.Controls.Add(this._valueDescriptionLabel, 0, 8);
            this.garvanexTableLayoutPanel1.Name = "garvanexTableLayoutPanel1";
            // 
            // _valueType
            // 
            this._valueType.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._valueType.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailForeground;
            resources.ApplyResources(this._valueType, "_valueType");
            this._valueType.Name = "_valueType";
            this._valueType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_valueType.Properties.Buttons"))))});
            // 
            // _operator
            // 
            this._operator.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._operator.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailForeground;
            resources.ApplyResources(this._operator, "_operator");
            this._operator.Name = "_operator";
            this._operator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_operator.Properties.Buttons"))))});
            // 
            // _value
            // 
            this._value.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this._value.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailForeground;
            resources.ApplyResources(this._value, "_value");
            this._value.Name = "_value";
            // 
            // _operatorLabel
            // 
            this._operatorLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._operatorLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailCaption;
            resources.ApplyResources(this._operatorLabel, "_operatorLabel");
            this._operatorLabel.Name = "_operatorLabel";
            // 
            // _valueLabel
            // 
            this._valueLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._valueLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailCaption;
            resources.ApplyResources(this._valueLabel, "_valueLabel");
            this._valueLabel.Name = "_valueLabel";
            // 
            // _valueTypeLabel
            // 
            this._valueTypeLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._valueTypeLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailCaption;
            resources.ApplyResources(this._valueTypeLabel, "_valueTypeLabel");
            this._valueTypeLabel.Name = "_valueTypeLabel";
            // 
            // _valueTypeDescriptionLabel
            // 
            resources.ApplyResources(this._valueTypeDescriptionLabel, "_valueTypeDescriptionLabel");
            this._valueTypeDescriptionLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._valueTypeDescriptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailDescription;
            this._valueTypeDescriptionLabel.Name = "_valueTypeDescriptionLabel";
            // 
            // _operatorDescriptionLabel
            // 
            resources.ApplyResources(this._operatorDescriptionLabel, "_operatorDescriptionLabel");
            this._operatorDescriptionLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._operatorDescriptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailDescription;
            this._operatorDescriptionLabel.Name = "_operatorDescriptionLabel";
            // 
            // _valueDescriptionLabel
            // 
            resources.ApplyResources(this._valueDescriptionLabel, "_valueDescriptionLabel");
            this._valueDescriptionLabel.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
            this._valueDescriptionLabel.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailDescription;
            this._valueDescriptionLabel.Name = "_valueDescriptionLabel";
            // 
            // garvanexLabel4
            // 
            this.garvanexLabel4.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Standard;
            this.garvanexLabel4.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.NamedPageDetailTitle;
            resources.ApplyResources(this.garvanexLabel4, "garvanexLabel4");
            this.garvanexLabel4.Name = "garvanexLabel4";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "VariableConditionEventDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).EndInit();
            this.garvanexTableLayoutPanel1.ResumeLayout(false);
            this.garvanexTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._valueType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._operator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._value.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private Garvanex.Controls.Controls.GarvanexScrollableControl Scrollable;
        private Garvanex.Controls.Controls.GarvanexPanel Panel;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel Table;
        private GarvanexIconEditBox _source;
        private GarvanexTextBox _title;
        /// <summary>
        /// Unlike the other controls, this one is protected, so derived views can reach it.
        /// </summary>
        protected GarvanexIconEditBox _eventType;
        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel garvanexTableLayoutPanel1;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _valueType;
        private Garvanex.Controls.Controls.GarvanexLookupEdit _operator;
        private Controls.Controls.GarvanexTextEdit _value;
        private Garvanex.Controls.Controls.GarvanexLabel _operatorLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _valueLabel;
        /// <summary>
        /// The heading label in row 3 of Table, styled as a title.
        /// </summary>
        private Garvanex.Controls.Controls.GarvanexLabel garvanexLabel4;
        private Garvanex.Controls.Controls.GarvanexLabel _valueTypeLabel;
        private Garvanex.Controls.Controls.GarvanexLabel _valueTypeDescriptionLabel;
        private Controls.Controls.GarvanexLabel _operatorDescriptionLabel;
        private Controls.Controls.GarvanexLabel _valueDescriptionLabel;


    }
}
