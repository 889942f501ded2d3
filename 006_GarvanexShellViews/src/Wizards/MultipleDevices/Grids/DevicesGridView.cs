/*
 * Grid control that shows the rows of a DevicesGridViewModel. There is one row per
 * DevicesGridItem, with columns for an image, device name, model, host, port, username, channel
 * count and server id, followed by a filler column. The constructor builds the columns and makes
 * the grid read-only with multi-select. BindViewModel connects the header's two icon buttons to
 * the view model's Copy and Delete commands and subscribes to GridError so that validation
 * failures move focus to the offending cell. UnbindViewModel removes that subscription. Key
 * presses reach the grid through IInputEventPerformer.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraGrid;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    public partial class DevicesGridView : TableView, IInputEventPerformer
    {
        public DevicesGridView()
        {
            // The designer setup has to run first: it creates the header buttons and sets the
            // appearance and options of _gridView that the column setup below builds on.
            InitializeComponent();

            // The DevicesGridViewModel property casts ViewModel to this type, so any view model
            // assigned to this view has to be a DevicesGridViewModel.
            ViewModelType = typeof (DevicesGridViewModel);

            // Auto width is turned off so that the pixel widths given per column below (30 for the
            // image, 200 for name and model, 40 for port) are not stretched to fit the grid width.
            _gridView.ColumnAutoWidth(false);

            // columns
            GridViewBinder.AddColumn(c => c
                                          .NewColumn<DevicesGridItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType, null)
                                          .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                          .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                          .SetFixedWidth()
                                          .Search(false)
                                          .Sort(false))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_DeviceNameColumn_Caption, 200, x => x.DeviceName)
                                          .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_ModelDisplayTitleColumn_Caption, 200, x => x.ModelDisplayTitle)
                                          .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_HostColumn_Caption, 100, x => x.Host)
                                          .CompareWith(UiGlobals.Comparers.NaturalStringComparer, ColumnSortMode.DisplayText))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, int>(Resources.DevicesGridView_PortColumn_Caption, 40, x => x.Port)
                                          .FormatWith(Globals.Formatters.PortFormatter))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, string>(Resources.DevicesGridView_UsernameColumn_Caption, 100, x => x.Username)
                                          .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, int>(Resources.DevicesGridView_ChannelCountColumn_Caption, 100, x => x.ChannelCount)
                                          .Search(false))
                           .AddColumn(c => c
                                          .NewColumn<DevicesGridItem, int>(GridColumnType.Text, Resources.DevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId, null)
                                          .AlignText(HorzAlignment.Near, true)
                                          .FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
                                          .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                           .AddColumn(c => c
                                          .NewFillerColumn(50, "_dummy"));

            // grid view properties
            _gridView.Readonly()
                     .MultiSelect()
                     .CapitalizeColumnCaptions();
        }

        /// <summary>
        /// A plain cast, so it returns null while no view model is set and throws
        /// InvalidCastException if a view model of another type was assigned.
        /// </summary>
        public DevicesGridViewModel DevicesGridViewModel
        {
            get { return (DevicesGridViewModel) ViewModel; }
        }

        #region IInputEventPerformer Members

        /// <summary>
        /// The event is marked handled whether or not the grid used the key, so callers are
        /// expected to ask CanPerformOnKeyDown first.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            // The decision belongs to the grid alone; this view adds no keys of its own.
            return _grid.CanPerformKeyDown(e);
        }

        #endregion

        protected override void BindViewModel()
        {
            base.BindViewModel();

            // This subscription has to be matched by the removal in UnbindViewModel, or the view
            // model keeps a reference to this view and keeps calling its handler.
            DevicesGridViewModel.GridError += ViewModel_GridError;

            // The add button runs the Copy command, which duplicates the focused device rather
            // than creating an empty one. Each button's Enabled state follows its command.
            ControlBindings.AddCommandBinding(_add, DevicesGridViewModel.CopyCommand, BindingOptions.Enabled);
            ControlBindings.AddCommandBinding(_delete, DevicesGridViewModel.DeleteCommand, BindingOptions.Enabled);
        }

        protected override void UnbindViewModel()
        {
            // The handler is detached before base.UnbindViewModel runs, while DevicesGridViewModel
            // still resolves to the view model that was bound.
            DevicesGridViewModel.GridError -= ViewModel_GridError;
            base.UnbindViewModel();
        }

        private void ViewModel_GridError(object sender, EventArgs e)
        {
            // Focus moves to the first cell that holds a Critical error, so the user lands on the
            // field that failed validation.
            _gridView.FocusOnFirstError(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical);
        }
    }
}
