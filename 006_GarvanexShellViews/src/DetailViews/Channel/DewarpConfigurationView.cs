/*
 * Provides a channel detail page for choosing a dewarp mode, then shows the controls that fit the
 * chosen mode. The constructor builds the controls and fills the dewarp and mount lookups from
 * lists the view owns. When a view model is attached, the binding handler wires the header, the
 * error display, the three lookups and the fisheye button to it. An action binding reacts to each
 * DewarpType change by swapping the description and toggling the two mode-specific areas. The
 * unbinding handler clears the lens list again, because that list comes from the view model.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Infrastructure.Utililities.Controls;
using Garvanex.Data.Localization;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class DewarpConfigurationView : DetailPageView
    {
        /// <summary>
        /// Holds four fixed entries, each pairing a DewarpTypes value with its localized name; the
        /// lookup's EditValue binds to DewarpType, so entry values must be DewarpTypes.
        /// </summary>
        private readonly BindingList<ILookupEntry> _dewarpTypeList;

        private System.ComponentModel.IContainer components;

        private Garvanex.Controls.Controls.GarvanexScrollableControl _container;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _table;

        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _dewarpType;

        private Garvanex.Controls.Layouts.GarvanexTableLayoutPanel _immerVisionContainer;

        private Garvanex.Controls.Controls.GarvanexPictureEdit _iveLogo;

        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _mountType;

        private Garvanex.Controls.UserControls.GarvanexLookupEditBox _lensType;

        private Garvanex.Controls.Controls.GarvanexSimpleButton _fisheyeConfiguration;

        public DewarpConfigurationView()
        {
            InitializeComponent();
            ViewModelType = typeof(DewarpConfigurationViewModel);
            // These handlers run as a view model is attached and detached, which is why the lens
            // list is set in one and cleared in the other.
            ViewModelBinding += DewarpConfigurationView_ViewModelBinding;
            ViewModelUnbinding += DewarpConfigurationView_ViewModelUnbinding;
            _dewarpTypeList = new BindingList<ILookupEntry>
            {
                new LookupEntry<DewarpTypes>(DewarpTypes.Disabled, Resources.DewarpTypes_Disabled_DisplayName),
                new LookupEntry<DewarpTypes>(DewarpTypes.Panamorph, Resources.DewarpTypes_Panamorph_DisplayName),
                new LookupEntry<DewarpTypes>(DewarpTypes.FishEye, Resources.DewarpTypes_FishEye_DisplayName),
                new LookupEntry<DewarpTypes>(DewarpTypes.FishEye2, Resources.DewarpTypes_FishEye2_DisplayName)
            };
            // All three lookups get the same default look, entry formatting and the
            // HandleEmptyText and HandleNotInList flags; only their data sources differ.
            LookupHelpers.DefaultUi(_dewarpType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_dewarpType.LookUpEdit.Properties);
            _dewarpType.LookUpEdit.Properties.DataSource = _dewarpTypeList;
            _dewarpType.LookUpEdit.HandleEmptyText = true;
            _dewarpType.LookUpEdit.HandleNotInList = true;
            LookupHelpers.DefaultUi(_lensType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_lensType.LookUpEdit.Properties);
            _lensType.LookUpEdit.HandleEmptyText = true;
            _lensType.LookUpEdit.HandleNotInList = true;
            LookupHelpers.DefaultUi(_mountType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_mountType.LookUpEdit.Properties);
            _mountType.LookUpEdit.HandleEmptyText = true;
            _mountType.LookUpEdit.HandleNotInList = true;
            // The mount list is built from every MountTypes value, so a new enum value appears in
            // the dropdown without changes here; unlike the lens list it does not depend on the
            // view model.
            BindingList<ILookupEntry> dataSource = new BindingList<ILookupEntry>(Garvanex.Data.Localization.Utils.ToLookupEntries(EnumHelpers.GetEnumValues<MountTypes>()).Cast<ILookupEntry>()
                .ToList());
            _mountType.LookUpEdit.Properties.DataSource = dataSource;
        }

        private void DewarpConfigurationView_ViewModelBinding(object sender, System.EventArgs e)
        {
            DewarpConfigurationViewModel viewModel = (DewarpConfigurationViewModel)base.ViewModel;
            base.ControlBindings.AddOneWayBinding(Header, (Garvanex.Controls.UserControls.GarvanexViewHeaderControl x) => x.Text, viewModel, (DewarpConfigurationViewModel x) => x.Title, (Func<string, object>)null);
            base.ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = base.ViewModel
            });
            // OnPropertyChanged pushes each selection to the view model at once, which in turn
            // triggers the action binding below.
            base.ControlBindings.AddBinding(_dewarpType.LookUpEdit, (Garvanex.Controls.Controls.GarvanexLookupEdit x) => x.EditValue, viewModel, (DewarpConfigurationViewModel x) => x.DewarpType, (Func<DewarpTypes, object>)null, (Func<object, DewarpTypes>)null, DataSourceUpdateMode.OnPropertyChanged);
            // Redraw and layout are suspended so the description text and both visibility changes
            // are applied together.
            base.ControlBindings.AddActionBinding(this, viewModel, (DewarpConfigurationViewModel x) => x.DewarpType, delegate (DewarpConfigurationView c, DewarpConfigurationViewModel m)
            {
                using (this.NoRedraw())
                {
                    using (this.NoLayout(true))
                    {
                        // For example, Panamorph sets the Panamorph description, shows
                        // _immerVisionContainer and hides the fisheye button; a value outside the
                        // four cases blanks the description.
                        switch (m.DewarpType)
                        {
                            case DewarpTypes.Disabled:
                                _dewarpType.Description = Resources.DewarpTypes_Disabled_Description;
                                break;
                            case DewarpTypes.Panamorph:
                                _dewarpType.Description = Resources.DewarpTypes_Panamorph_Description;
                                break;
                            case DewarpTypes.FishEye:
                                _dewarpType.Description = Resources.DewarpTypes_FishEye_Description;
                                break;
                            case DewarpTypes.FishEye2:
                                _dewarpType.Description = Resources.DewarpTypes_FishEye2_Description;
                                break;
                            default:
                                _dewarpType.Description = "";
                                break;
                        }
                        _immerVisionContainer.Visible = (m.DewarpType == DewarpTypes.Panamorph);
                        // Disabled matches neither test, so both the lens and mount area and the
                        // fisheye button are hidden.
                        _fisheyeConfiguration.Visible = (m.DewarpType == DewarpTypes.FishEye || m.DewarpType == DewarpTypes.FishEye2);
                    }
                }
            });
            // The lens entries come from the view model's PanamorphLensList, and LensType binds as
            // an int rather than an enum.
            _lensType.LookUpEdit.Properties.DataSource = viewModel.PanamorphLensList;
            base.ControlBindings.AddBinding(_lensType.LookUpEdit, (Garvanex.Controls.Controls.GarvanexLookupEdit x) => x.EditValue, viewModel, (DewarpConfigurationViewModel x) => x.LensType, (Func<int, object>)null, (Func<object, int>)null, DataSourceUpdateMode.OnPropertyChanged);
            base.ControlBindings.AddBinding(_mountType.LookUpEdit, (Garvanex.Controls.Controls.GarvanexLookupEdit x) => x.EditValue, viewModel, (DewarpConfigurationViewModel x) => x.MountType, (Func<MountTypes, object>)null, (Func<object, MountTypes>)null, DataSourceUpdateMode.OnPropertyChanged);
            // The button's Enabled state is tied to the command.
            base.ControlBindings.AddCommandBinding(_fisheyeConfiguration, viewModel.ShowFisheyeConfigurationCommand, Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled);
        }

        private void DewarpConfigurationView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Only the lens source is cleared; the dewarp and mount lists belong to the view and
            // stay in place.
            _lensType.LookUpEdit.Properties.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The outer table stacks the dewarp lookup, the lens and mount area, and the fisheye
        /// button in rows 0 to 2. The inner area stacks the logo, lens and mount in rows 0 to 2.
        /// Layout stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.Channel.DewarpConfigurationView));
            _container = new Garvanex.Controls.Controls.GarvanexScrollableControl();
            _table = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _dewarpType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            _immerVisionContainer = new Garvanex.Controls.Layouts.GarvanexTableLayoutPanel();
            _mountType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            _lensType = new Garvanex.Controls.UserControls.GarvanexLookupEditBox();
            _iveLogo = new Garvanex.Controls.Controls.GarvanexPictureEdit();
            _fisheyeConfiguration = new Garvanex.Controls.Controls.GarvanexSimpleButton();
            _container.SuspendLayout();
            _table.SuspendLayout();
            _immerVisionContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_iveLogo.Properties).BeginInit();
            SuspendLayout();
            resources.ApplyResources(Header, "Header");
            _container.Control = _table;
            _container.ControlDockStyle = DockStyle.Top;
            _container.Panel.Controls.Add(_table);
            resources.ApplyResources(_container, "_container");
            _container.Name = "_container";
            _container.TabStop = false;
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_fisheyeConfiguration, 0, 2);
            _table.Controls.Add(_dewarpType, 0, 0);
            _table.Controls.Add(_immerVisionContainer, 0, 1);
            _table.Name = "_table";
            resources.ApplyResources(_dewarpType, "_dewarpType");
            _dewarpType.EditMaximumSize = new Size(380, 0);
            _dewarpType.Name = "_dewarpType";
            resources.ApplyResources(_immerVisionContainer, "_immerVisionContainer");
            _immerVisionContainer.Controls.Add(_mountType, 0, 2);
            _immerVisionContainer.Controls.Add(_lensType, 0, 1);
            _immerVisionContainer.Controls.Add(_iveLogo, 0, 0);
            _immerVisionContainer.Name = "_immerVisionContainer";
            resources.ApplyResources(_mountType, "_mountType");
            _mountType.EditMaximumSize = new Size(380, 0);
            _mountType.Name = "_mountType";
            resources.ApplyResources(_lensType, "_lensType");
            _lensType.EditMaximumSize = new Size(380, 0);
            _lensType.Name = "_lensType";
            _iveLogo.CausesValidation = false;
            _iveLogo.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PictureBox;
            _iveLogo.EditValue = Resources.ImmerVisionEnablesLogo;
            resources.ApplyResources(_iveLogo, "_iveLogo");
            _iveLogo.Name = "_iveLogo";
            _iveLogo.Properties.AllowFocused = false;
            _iveLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _iveLogo.Properties.PictureAlignment = ContentAlignment.TopLeft;
            _iveLogo.Properties.ReadOnly = true;
            _iveLogo.Properties.ShowMenu = false;
            _iveLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            resources.ApplyResources(_fisheyeConfiguration, "_fisheyeConfiguration");
            _fisheyeConfiguration.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            _fisheyeConfiguration.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Failed;
            _fisheyeConfiguration.Name = "_fisheyeConfiguration";
            resources.ApplyResources(this, "$this");
            Controls.Add(_container);
            Name = "DewarpConfigurationView";
            Controls.SetChildIndex(Header, 0);
            Controls.SetChildIndex(_container, 0);
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            _immerVisionContainer.ResumeLayout(false);
            _immerVisionContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_iveLogo.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
