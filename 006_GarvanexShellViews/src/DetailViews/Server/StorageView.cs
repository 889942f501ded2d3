/*
 * Shows and edits the storage archive settings held by a StorageViewModel on a detail page. The
 * constructor builds the designer controls and applies the shared setup to both interval-unit
 * lookups. The host must assign ViewModel before the control loads, because OnLoad calls
 * BindViewModel, which reads _viewModel right away. Binding fills the unit lists, links each
 * editor to its view-model property, and ties the visibility of both option groups to HasPolicy.
 * It also wires up error display for the view model.
 */
#region

using System;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Shell.ViewModels;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    ///     Represents a view for storage settings.
    /// </summary>
    public class StorageView : DetailPageView
    {
        /// <summary>
        /// Set only through the ViewModel property and null until then; BindViewModel relies on it
        /// being set by load time.
        /// </summary>
        private StorageViewModel _viewModel;

        public StorageView()
        {
            InitializeComponent();


            // Both unit lookups get the same setup. Their DataSource is left empty here because
            // the view model is not available until BindViewModel runs.
            _archiveIntervalUnit.Properties.DefaultUi();
            _archiveIntervalUnit.Properties.FormatForLookupEntry();
            _archiveIntervalUnit.HandleEmptyText = true;
            _archiveIntervalUnit.HandleNotInList = true;

            _detailedArchiveIntervalUnit.Properties.DefaultUi();
            _detailedArchiveIntervalUnit.Properties.FormatForLookupEntry();
            _detailedArchiveIntervalUnit.HandleEmptyText = true;
            _detailedArchiveIntervalUnit.HandleNotInList = true;
        }


        /// <inheritdoc />
        public override object ViewModel
        {
            get => _viewModel;
            // A direct cast, so a view model of any other type throws InvalidCastException at
            // assignment rather than at load.
            set => _viewModel = (StorageViewModel) value;
        }


        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Runs after base.OnLoad, so binding happens once the base page has finished its own
            // load handling.
            BindViewModel();
        }


        /// <summary>
        ///     Binds the controls to the view model.
        /// </summary>
        private void BindViewModel()
        {
            // The two lookups take separate unit lists, so the detailed interval may offer a
            // different set of units. Both lists are converted to lookup entries whose text comes
            // from the enum display-name formatter.
            _archiveIntervalUnit.Properties.DataSource =
                _viewModel.IntervalUnits.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            _detailedArchiveIntervalUnit.Properties.DataSource =
                _viewModel.DetailedArchiveIntervalUnits.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ControlBindings.AddCommandBinding(_openStorageProperties, _viewModel.OpenStoragePropertiesCommand);

            // Binds the inner CheckEdit's value. The Visible binding further down targets the
            // outer checkbox control instead.
            ControlBindings
                .AddBinding(_isArchiveDeletionEnabled.CheckEdit, x => x.EditValue, _viewModel,
                    x => x.IsArchiveDeletionEnabled);

            ControlBindings.AddBinding(_archiveInterval, x => x.EditValue, _viewModel, x => x.Interval);

            ControlBindings.AddBinding(_archiveIntervalUnit, x => x.EditValue, _viewModel, x => x.IntervalUnit);

            // Four controls share the HasPolicy visibility: each checkbox and its interval
            // wrapper. Without a policy, the whole interval section is hidden.
            ControlBindings.AddBinding(_isArchiveDeletionEnabled, x => x.Visible, _viewModel, x => x.HasPolicy);

            ControlBindings.AddBinding(_archiveIntervalWrapper, x => x.Visible, _viewModel, x => x.HasPolicy);

            ControlBindings
                .AddBinding(_isDetailedArchiveAccessEnabled.CheckEdit, x => x.EditValue, _viewModel,
                    x => x.IsDetailedArchiveAccessEnabled);

            ControlBindings.AddBinding(_detailedArchiveInterval, x => x.EditValue, _viewModel, x => x.DetailedInterval);

            ControlBindings.AddBinding(_detailedArchiveIntervalUnit, x => x.EditValue, _viewModel,
                x => x.DetailedIntervalUnit);

            ControlBindings.AddBinding(_isDetailedArchiveAccessEnabled, x => x.Visible, _viewModel,
                x => x.HasPolicy);

            ControlBindings.AddBinding(_detailedArhiveAuditIntervalWrapper, x => x.Visible, _viewModel,
                x => x.HasPolicy);

            // Registers an error manager over the whole view model so validation errors can be
            // shown against the bound controls.
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = _viewModel});

            // Keyed by the same property names bound above, mapping each one to the caption the
            // user sees on its wrapper.
            _viewModel.FieldNames["Interval"] = _archiveIntervalWrapper.Caption;
            _viewModel.FieldNames["DetailedInterval"] = _detailedArhiveAuditIntervalWrapper.Caption;

            // Directories has no editor of its own. It is bound one way to the error holder that
            // sits beside the storage-properties button in the same flow panel.
            ControlBindings.AddOneWayBinding(_openStoragePropertiesErrorHolder, x => x.EditValue, _viewModel,
                vm => vm.Directories);
        }


        /// <summary>
        ///     Releases the unmanaged resources used by the <see cref="Control" /> and its child controls and optionally releases
        ///     the
        ///     managed resources.
        /// </summary>
        /// <param name="disposing">
        ///     <code>true</code> to release both managed and unmanaged resources; <code>false</code> to
        ///     release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container created in InitializeComponent before the base class
            // releases the control tree.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }


        #region Component Designer generated code

        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(StorageView));
            this._archiveIntervalWrapper = new Garvanex.Controls.UserControls.GarvanexWrapper();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._archiveInterval = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._archiveIntervalUnit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this.garvanexLabel1 = new Garvanex.Controls.Controls.GarvanexLabel();
            this._tableLayout = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            this._isDetailedArchiveAccessEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this._isArchiveDeletionEnabled = new Garvanex.Controls.UserControls.GarvanexCheckBox();
            this.garvanexFlowLayoutPanel2 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._openStorageProperties = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            this._openStoragePropertiesErrorHolder = new Garvanex.Controls.CustomRepositoryItem.ErrorHolder();
            this._detailedArhiveAuditIntervalWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this.garvanexFlowLayoutPanel3 = new Garvanex.Controls.Layouts.GarvanexFlowLayoutPanel();
            this._detailedArchiveInterval = new Garvanex.Controls.Controls.GarvanexTextEdit();
            this._detailedArchiveIntervalUnit = new Garvanex.Controls.Controls.GarvanexLookupEdit();
            this.garvanexHeading21 = new Garvanex.Controls.UserControls.GarvanexHeading2();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.ScrollableControl.Panel.SuspendLayout();
            this.ScrollableControl.SuspendLayout();
            this._archiveIntervalWrapper.Panel.SuspendLayout();
            this._archiveIntervalWrapper.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._archiveInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveIntervalUnit.Properties)).BeginInit();
            this._tableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isDetailedArchiveAccessEnabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._isArchiveDeletionEnabled.CheckEditProperties)).BeginInit();
            this.garvanexFlowLayoutPanel2.SuspendLayout();
            this.garvanexFlowLayoutPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._detailedArchiveInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._detailedArchiveIntervalUnit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this._tableLayout);
            this.Panel.Controls.Add(this.garvanexHeading21);
            resources.ApplyResources(this.Panel, "Panel");
            // 
            // ScrollableControl
            // 
            resources.ApplyResources(this.ScrollableControl, "ScrollableControl");
            // 
            // _archiveIntervalWrapper
            // 
            resources.ApplyResources(this._archiveIntervalWrapper, "_archiveIntervalWrapper");
            this._archiveIntervalWrapper.Name = "_archiveIntervalWrapper";
            // 
            // _archiveIntervalWrapper.Panel
            // 
            resources.ApplyResources(this._archiveIntervalWrapper.Panel, "_archiveIntervalWrapper.Panel");
            this._archiveIntervalWrapper.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
            this._archiveIntervalWrapper.Panel.Name = "Panel";
            this._archiveIntervalWrapper.PanelDockStyle = null;
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.Controls.Add(this._archiveInterval);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._archiveIntervalUnit);
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _archiveInterval
            // 
            this._archiveInterval.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditSimple;
            this._archiveInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Label;
            resources.ApplyResources(this._archiveInterval, "_archiveInterval");
            this._archiveInterval.Name = "_archiveInterval";
            this._archiveInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_archiveInterval.Properties.AutoHeight")));
            this._archiveInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_archiveInterval.Properties.Mask.AutoComplete")));
            this._archiveInterval.Properties.Mask.EditMask = resources.GetString("_archiveInterval.Properties.Mask.EditMask");
            this._archiveInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_archiveInterval.Properties.Mask.MaskType")));
            this._archiveInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_archiveInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // _archiveIntervalUnit
            // 
            this._archiveIntervalUnit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditSimple;
            this._archiveIntervalUnit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._archiveIntervalUnit, "_archiveIntervalUnit");
            this._archiveIntervalUnit.Name = "_archiveIntervalUnit";
            this._archiveIntervalUnit.Properties.AutoHeight = ((bool)(resources.GetObject("_archiveIntervalUnit.Properties.AutoHeight")));
            this._archiveIntervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_archiveIntervalUnit.Properties.Buttons"))))});
            // 
            // garvanexLabel1
            // 
            this.garvanexLabel1.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("garvanexLabel1.Appearance.Font")));
            resources.ApplyResources(this.garvanexLabel1, "garvanexLabel1");
            this.garvanexLabel1.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelHeading1;
            this.garvanexLabel1.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Group;
            this.garvanexLabel1.Name = "garvanexLabel1";
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._isDetailedArchiveAccessEnabled, 0, 4);
            this._tableLayout.Controls.Add(this.garvanexLabel1, 0, 0);
            this._tableLayout.Controls.Add(this._isArchiveDeletionEnabled, 0, 2);
            this._tableLayout.Controls.Add(this._archiveIntervalWrapper, 0, 3);
            this._tableLayout.Controls.Add(this.garvanexFlowLayoutPanel2, 0, 1);
            this._tableLayout.Controls.Add(this._detailedArhiveAuditIntervalWrapper, 0, 5);
            this._tableLayout.LineColor = System.Drawing.Color.Empty;
            this._tableLayout.LineWidth = 0F;
            this._tableLayout.Name = "_tableLayout";
            // 
            // _isDetailedArchiveAccessEnabled
            // 
            this._isDetailedArchiveAccessEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isDetailedArchiveAccessEnabled.Appearance.BackColor")));
            this._isDetailedArchiveAccessEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isDetailedArchiveAccessEnabled, "_isDetailedArchiveAccessEnabled");
            this._isDetailedArchiveAccessEnabled.Checked = false;
            this._isDetailedArchiveAccessEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isDetailedArchiveAccessEnabled.CheckEditProperties.AutoHeight")));
            this._isDetailedArchiveAccessEnabled.CheckEditProperties.AutoWidth = true;
            this._isDetailedArchiveAccessEnabled.CheckEditProperties.Caption = resources.GetString("_isDetailedArchiveAccessEnabled.CheckEditProperties.Caption");
            this._isDetailedArchiveAccessEnabled.CheckEditProperties.FullFocusRect = true;
            this._isDetailedArchiveAccessEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._isDetailedArchiveAccessEnabled.IsDescriptionVisible = true;
            this._isDetailedArchiveAccessEnabled.Name = "_isDetailedArchiveAccessEnabled";
            // 
            // _isArchiveDeletionEnabled
            // 
            this._isArchiveDeletionEnabled.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_isArchiveDeletionEnabled.Appearance.BackColor")));
            this._isArchiveDeletionEnabled.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._isArchiveDeletionEnabled, "_isArchiveDeletionEnabled");
            this._isArchiveDeletionEnabled.Checked = false;
            this._isArchiveDeletionEnabled.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_isArchiveDeletionEnabled.CheckEditProperties.AutoHeight")));
            this._isArchiveDeletionEnabled.CheckEditProperties.AutoWidth = true;
            this._isArchiveDeletionEnabled.CheckEditProperties.Caption = resources.GetString("_isArchiveDeletionEnabled.CheckEditProperties.Caption");
            this._isArchiveDeletionEnabled.CheckEditProperties.FullFocusRect = true;
            this._isArchiveDeletionEnabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._isArchiveDeletionEnabled.IsDescriptionVisible = true;
            this._isArchiveDeletionEnabled.Name = "_isArchiveDeletionEnabled";
            // 
            // garvanexFlowLayoutPanel2
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel2, "garvanexFlowLayoutPanel2");
            this.garvanexFlowLayoutPanel2.Controls.Add(this._openStorageProperties);
            this.garvanexFlowLayoutPanel2.Controls.Add(this._openStoragePropertiesErrorHolder);
            this.garvanexFlowLayoutPanel2.Name = "garvanexFlowLayoutPanel2";
            // 
            // _openStorageProperties
            // 
            resources.ApplyResources(this._openStorageProperties, "_openStorageProperties");
            this._openStorageProperties.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonImageDropDownSimple;
            this._openStorageProperties.GarvanexControlProperties.UiStyleConrtollerStyle = Style.Default;
            this._openStorageProperties.Name = "_openStorageProperties";
            // 
            // _openStoragePropertiesErrorHolder
            // 
            this._openStoragePropertiesErrorHolder.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditSimple;
            this._openStoragePropertiesErrorHolder.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._openStoragePropertiesErrorHolder, "_openStoragePropertiesErrorHolder");
            this._openStoragePropertiesErrorHolder.Name = "_openStoragePropertiesErrorHolder";
            this._openStoragePropertiesErrorHolder.TabStop = false;
            // 
            // _detailedArhiveAuditIntervalWrapper
            // 
            resources.ApplyResources(this._detailedArhiveAuditIntervalWrapper, "_detailedArhiveAuditIntervalWrapper");
            this._detailedArhiveAuditIntervalWrapper.Content = this.garvanexFlowLayoutPanel3;
            this._detailedArhiveAuditIntervalWrapper.Name = "_detailedArhiveAuditIntervalWrapper";
            // 
            // garvanexFlowLayoutPanel3
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel3, "garvanexFlowLayoutPanel3");
            this.garvanexFlowLayoutPanel3.Controls.Add(this._detailedArchiveInterval);
            this.garvanexFlowLayoutPanel3.Controls.Add(this._detailedArchiveIntervalUnit);
            this.garvanexFlowLayoutPanel3.Name = "garvanexFlowLayoutPanel3";
            // 
            // _detailedArchiveInterval
            // 
            this._detailedArchiveInterval.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditSimple;
            this._detailedArchiveInterval.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._detailedArchiveInterval, "_detailedArchiveInterval");
            this._detailedArchiveInterval.Name = "_detailedArchiveInterval";
            this._detailedArchiveInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_detailedArchiveInterval.Properties.AutoHeight")));
            this._detailedArchiveInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_detailedArchiveInterval.Properties.Mask.AutoComplete")));
            this._detailedArchiveInterval.Properties.Mask.EditMask = resources.GetString("_detailedArchiveInterval.Properties.Mask.EditMask");
            this._detailedArchiveInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_detailedArchiveInterval.Properties.Mask.MaskType")));
            this._detailedArchiveInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_detailedArchiveInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // _detailedArchiveIntervalUnit
            // 
            this._detailedArchiveIntervalUnit.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EditSimple;
            this._detailedArchiveIntervalUnit.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._detailedArchiveIntervalUnit, "_detailedArchiveIntervalUnit");
            this._detailedArchiveIntervalUnit.Name = "_detailedArchiveIntervalUnit";
            this._detailedArchiveIntervalUnit.Properties.AutoHeight = ((bool)(resources.GetObject("_detailedArchiveIntervalUnit.Properties.AutoHeight")));
            this._detailedArchiveIntervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_detailedArchiveIntervalUnit.Properties.Buttons"))))});
            // 
            // garvanexHeading21
            // 
            resources.ApplyResources(this.garvanexHeading21, "garvanexHeading21");
            this.garvanexHeading21.Name = "garvanexHeading21";
            // 
            // StorageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "StorageView";
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.ScrollableControl.Panel.ResumeLayout(false);
            this.ScrollableControl.Panel.PerformLayout();
            this.ScrollableControl.ResumeLayout(false);
            this.ScrollableControl.PerformLayout();
            this._archiveIntervalWrapper.Panel.ResumeLayout(false);
            this._archiveIntervalWrapper.Panel.PerformLayout();
            this._archiveIntervalWrapper.ResumeLayout(false);
            this._archiveIntervalWrapper.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._archiveInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._archiveIntervalUnit.Properties)).EndInit();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isDetailedArchiveAccessEnabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._isArchiveDeletionEnabled.CheckEditProperties)).EndInit();
            this.garvanexFlowLayoutPanel2.ResumeLayout(false);
            this.garvanexFlowLayoutPanel2.PerformLayout();
            this.garvanexFlowLayoutPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._detailedArchiveInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._detailedArchiveIntervalUnit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer-owned fields, all created and laid out in InitializeComponent.
        /// </summary>
        private GarvanexWrapper _archiveIntervalWrapper;
        private System.ComponentModel.IContainer components;
        private GarvanexLabel garvanexLabel1;
        private GarvanexTableLayoutPanel _tableLayout;
        private GarvanexCheckBox _isArchiveDeletionEnabled;
        private GarvanexHeading2 garvanexHeading21;
        private GarvanexFlowLayoutPanel garvanexFlowLayoutPanel1;
        private GarvanexTextEdit _archiveInterval;
        private GarvanexLookupEdit _archiveIntervalUnit;
        private GarvanexFlowLayoutPanel garvanexFlowLayoutPanel2;
        private GarvanexSimpleButton _openStorageProperties;
        private Garvanex.Controls.CustomRepositoryItem.ErrorHolder _openStoragePropertiesErrorHolder;
        private GarvanexCheckBox _isDetailedArchiveAccessEnabled;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _detailedArhiveAuditIntervalWrapper;
        private GarvanexFlowLayoutPanel garvanexFlowLayoutPanel3;
        private GarvanexTextEdit _detailedArchiveInterval;
        private GarvanexLookupEdit _detailedArchiveIntervalUnit;
    }
}
