/*
 * Edits an action that creates a bookmark. The constructor builds the controls, sets up the
 * severity lookup and attaches narrative field menus to the bookmark title and description.
 * BindViewModel then ties each control to a CreateBookmarkActionDetailViewModel, and the action
 * type fields to its parent ActionViewModel; UnbindViewModel clears those bindings. While the
 * severity popup is open, a change to its filter resizes the popup to fit the rows that remain.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Tools;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using DevExpress.Utils.Win;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class CreateBookmarkActionDetailView : GarvanexXtraView
    {
        public CreateBookmarkActionDetailView()
        {
            // InitializeComponent must run first, because every control used below is created
            // there.
            InitializeComponent();
            ((Garvanex.Controls.Editors.CustomIconTextEdit.CustomIconTextEditControl)_actionType.GarvanexIconTextEditButton.IconTextEdit).Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            Garvanex.Controls.Helpers.Ui.DefaultUi(_severity.GridLookUpEdit.Properties);
            Garvanex.Controls.Helpers.GridLookupHelpers.FormatForLookupEntryHtmlDraw(_severity.GridLookUpEdit.Properties);
            Garvanex.Controls.Helpers.Ui.AllowHtmlDraw(_severity.GridLookUpEdit.Properties, UiGlobals.ImageStore16.ImageCollection);
            // After each filter change, the open popup's height is recalculated from the rows
            // still shown in the grid.
            _severity.GridLookUpEdit.Properties.View.ColumnFilterChanged += View_ColumnFilterChanged;

            Garvanex.Infrastructure.Tools.FieldMenu.CreateAndAttach(_bookmarkTitle.Edit, Garvanex.Infrastructure.Tools.FieldMenu.GetFieldMap(Garvanex.Infrastructure.Tools.FieldMenuPopupType.Narrative));
            Garvanex.Infrastructure.Tools.FieldMenu.CreateAndAttach(_description.Edit, Garvanex.Infrastructure.Tools.FieldMenu.GetFieldMap(Garvanex.Infrastructure.Tools.FieldMenuPopupType.Narrative));

            // The popup manager is hosted on Panel and uses the same narrative field map as the
            // menus attached above. It is registered on the inner text and memo editors.
            var fieldPopupManager = FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Narrative));
            fieldPopupManager.Register(_bookmarkTitle.TextEdit);
            fieldPopupManager.Register(_description.MemoEdit);
        }

        protected override void BindViewModel()
        {
            // The cast throws if ViewModel is of another type; the action type bindings further
            // cast the parent to ActionViewModel.
            var vm = (CreateBookmarkActionDetailViewModel) ViewModel;

            // Shows ActionType through the enum display-name formatter; the designer makes this
            // editor read-only, so the value is changed through SelectActionTypeCommand.
            ControlBindings.AddBinding(_actionType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, ((ActionViewModel) vm.ParentViewModel), x => x.ActionType,
                x => x.FormatWith(Garvanex.Shell.Globals.Formatters.EnumDisplayNameFormatter), null);
            ControlBindings.AddCommandBinding(_actionType.GarvanexIconTextEditButton.SimpleButton, ((ActionViewModel) vm.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, vm, x => x.Title);

            ControlBindings.BindResourceId(_target.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.GarvanexIconTextEditButton.SimpleButton, vm.ChangeTargetCommand);
            // The target editor is hidden whenever IsTargetAssignable is false.
            ControlBindings.AddOneWayBinding(_target, x => x.Visible, vm, x => x.IsTargetAssignable);

            ControlBindings.AddBinding(_bookmarkTitle.TextEdit, x => x.EditValue, vm, x => x.BookmarkTitle);
            ControlBindings.AddBinding(_description.MemoEdit, x => x.EditValue, vm, x => x.Description);

            ControlBindings.AddBinding(_requestUserDescription.CheckEdit, x => x.EditValue, vm, x => x.RequestUserDescription);
            ControlBindings.AddBinding(_requestTimeOut.TextEdit, x => x.EditValue, vm, x => x.RequestTimeoutSeconds);

            // The timeout and recipient fields are enabled only while a user description is
            // requested. One-way: the fields disabled with their page (while a dialog is over it)
            // must not clear the tick.
            ControlBindings.AddOneWayBinding(_requestTimeOut, x => x.Enabled, vm, x => x.RequestUserDescription);
            ControlBindings.AddOneWayBinding(_sendTo, x => x.Enabled, vm, x => x.RequestUserDescription);

            this.ControlBindings.AddBinding(_alert.CheckEdit, x => x.EditValue, vm, x => x.Alert);

            // Each severity becomes a lookup entry whose display text is an HTML image span,
            // coloured from SeverityColors, followed by the severity's display name. A severity
            // with no entry in SeverityColors gets Color.Transparent, so only its name shows.
            this._severity.GridLookUpEdit.Properties.DataSource = ((IEnumerable<CentralServer.Severity>)vm.Severities).ToLookupEntryList(
                    x => x, x => DxHtmlTools.Color(DxHtmlTools.AppendImageTag("", ImageType.Span16), vm.SeverityColors.TryGetValue(x, out var color) ? color : System.Drawing.Color.Transparent) + x.FormatWith(Garvanex.Shell.Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddBinding(this._severity.GridLookUpEdit, x => x.EditValue, vm, x => x.Severity);

            ControlBindings.BindResourceId(this._sendTo.GarvanexIconTextEditButton.IconTextEdit, vm, x => x.ResourceParameterId);
            ControlBindings.AddCommandBinding(this._sendTo.GarvanexIconTextEditButton.SimpleButton, vm.SelectSendToCommand);

            // Maps property names to on-screen captions; for example, the key "Severity" gets the
            // severity editor's caption.
            vm.FieldNames[nameof(vm.Severity)] = this._severity.Caption;
            vm.FieldNames[nameof(vm.Title)] = this._title.Caption;
            vm.FieldNames[nameof(vm.BookmarkTitle)] = this._bookmarkTitle.Caption;
            vm.FieldNames[nameof(vm.RequestTimeoutSeconds)] = this._requestTimeOut.Caption;

            // Registered after all the bindings above, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = vm });
        }

        protected override void UnbindViewModel()
        {
            // Removes what BindViewModel added to ControlBindings, leaving the controls unbound
            // until the next bind.
            ControlBindings.Clear();
        }

        /// <summary>
        /// Measures the grid's real view height within a 500 by 500 rectangle and applies it to the
        /// popup form; the width is left unchanged.
        /// </summary>
        private void UpdatePopupFormSize(GridView view)
        {
            // The cast assumes the popup window is a PopupGridLookUpEditForm; any other type
            // throws InvalidCastException.
            Control control = (PopupGridLookUpEditForm)((IPopupControl)this._severity.GridLookUpEdit).PopupWindow;

            control.Height = ((GridViewInfo)view.GetViewInfo()).CalcRealViewHeight(new Rectangle(0, 0, 500, 500));
            control.Refresh();
        }

        private void View_ColumnFilterChanged(object sender, EventArgs e)
        {
            // Only an open popup is resized.
            if (this._severity.GridLookUpEdit.IsPopupOpen)
            {
                // The sender is the severity lookup's grid view, to which this handler was
                // attached in the constructor.
                UpdatePopupFormSize(sender as GridView);
            }
        }
    }
}
