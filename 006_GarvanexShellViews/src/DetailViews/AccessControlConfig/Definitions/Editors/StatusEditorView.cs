/*
 * Binds the status editor's view model to its DevExpress form. The constructor styles the field
 * table and prepares the severity lookup for HTML rows. BindViewModel then wires the type label,
 * the title, the monitor checkbox and the severity lookup to the view model, along with the Apply
 * and Cancel commands, and UnbindViewModel removes all of it again. While the severity popup is
 * open, every filter change on its grid recomputes the popup height so it fits the rows that
 * remain.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    public partial class StatusEditorView : GarvanexXtraView
    {
        /// <summary>
        /// Designer caption of _type, captured once so the type binding always builds its text from
        /// the original caption and never from its own earlier HTML output.
        /// </summary>
        private readonly string _typeDisplayName;
        public StatusEditorView()
        {
            InitializeComponent();

            _type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;

            // Draws thin grid lines between the table's rows and cells in a slightly brightened
            // disabled-text colour.
            _table.LineWidth = 0.2F;
            _table.LineColor = UiGlobals.DisabledTextColor.ChangeColorBrightness(0.9f);
            _table.DrawLines = true;

            Ui.DefaultUi(_severity.GridLookUpEdit.Properties);
            GridLookupHelpers.FormatForLookupEntryHtmlDraw(_severity.GridLookUpEdit.Properties);
            Ui.AllowHtmlDraw(_severity.GridLookUpEdit.Properties, UiGlobals.ImageStore16.ImageCollection);
            // Filtering the popup grid changes how many rows it shows, so the handler resizes the
            // open popup to match.
            _severity.GridLookUpEdit.Properties.View.ColumnFilterChanged += View_ColumnFilterChanged;

            // Must run after InitializeComponent and before BindViewModel, which replaces
            // _type.Text with HTML.
            _typeDisplayName = _type.Text;
        }

        protected override void BindViewModel()
        {
            var vm = (StatusEditorViewModel)ViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });

            // The resource type becomes an image tag for that type's object info, followed by the
            // HTML-escaped caption; AllowHtmlString on _type lets the label render it.
            ControlBindings.AddOneWayBinding(_type, x => x.Text, vm, x => x.ResourceType, x => CsObjectHelpers.CombineImageTitle
                (DxHtmlTools.CreateImageTag(ServerModelHelpers.GetCsObjectInfo(x).ImageType), DxHtmlTools.EscapeHtmlTags(_typeDisplayName)));
            
            ControlBindings.AddBinding(_title, x => x.EditValue, vm, x => x.DisplayName);
            ControlBindings.AddBinding(_showInMonitor, x => x.EditValue, vm, x => x.IsVisibleInMonitor);

            // Each parent severity becomes a lookup entry whose bookmark icon takes its colour
            // from SeverityColors, or transparent when the map has no entry, with the enum display
            // name as its text.
            _severity.GridLookUpEdit.Properties.DataSource = vm.Parent.Severities.ToLookupEntryList(x => x,
                x => CsObjectHelpers.CombineImageTitle(
                    DxHtmlTools.Color(DxHtmlTools.CreateImageTag(ImageType.TriggerActionBookmark),
                        vm.Parent.SeverityColors.TryGetValue(x, out var c) ? c : Color.Transparent), x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)));
            ControlBindings.AddBinding(_severity.GridLookUpEdit, x => x.EditValue, vm, x => x.Severity);

            // The Apply button text follows IsNew and is re-evaluated whenever that property is
            // reported.
            ControlBindings.AddActionBinding(_apply, vm, x => x.IsNew, (c, f) =>
            {
                c.Text = f.IsNew ? Resources.DirectoryEditorView_AddButtonText_IsNew : Resources.DirectoryEditorView_AddButtonText_IsNotNew;
            });


            ControlBindings.AddCommandBinding(_apply, vm.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, vm.CancelCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel});

            vm.FieldNames[nameof(StatusEditorViewModel.DisplayName)] = _titleCaption.Text;
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }
        
        /// <summary>
        /// Measures the grid's real row height within a 500 by 500 area and applies it to the popup
        /// form behind the lookup.
        /// </summary>
        private void UpdatePopupFormSize(GridView view)
        {
            var popup = (Control)(PopupGridLookUpEditForm)((IPopupControl)_severity.GridLookUpEdit).PopupWindow;

            var viewInfo = (GridViewInfo)(view).GetViewInfo();
            popup.Height = viewInfo.CalcRealViewHeight(new Rectangle(0, 0, 500, 500));
            popup.Refresh();
        }

        void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Resizing is skipped while the popup is closed; the sender is the popup's grid view.
            if (_severity.GridLookUpEdit.IsPopupOpen)
                UpdatePopupFormSize(sender as GridView);
        }
    }
}
