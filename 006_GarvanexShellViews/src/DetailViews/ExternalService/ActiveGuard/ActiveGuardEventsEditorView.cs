/*
 * Provides the editor view for a guard event entry: a name box, an alarm type lookup, a watchlist
 * summary with an edit button, and apply and cancel buttons. The constructor configures the lookup
 * and subscribes the handlers once. The binding handler wires every control to the view model
 * whenever one is attached, and the unbinding handler clears those bindings. The Validating
 * handler stops focus from leaving the view while the bound view model reports unsaved changes.
 */
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Extensions;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Layouts;
using System.ComponentModel;
using Garvanex.Controls.UserControls;
using System;
using System.Linq.Expressions;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    /// <summary>Представление для редактора слежения охраны.</summary>
    public partial class ActiveGuardEventsEditorView : GarvanexXtraView
    {
        /// <summary>Initializes a new instance of the <see cref="ActiveGuardEventsEditorView" /> class.</summary>
        public ActiveGuardEventsEditorView()
        {
            InitializeComponent();
            _alarmType.LookUpEdit.Properties.FormatForLookupEntry();
            // Limits the alarm type drop-down to 10 visible rows.
            _alarmType.Edit.Properties.UpdateRowCount(10);

            // With HandleNotInList set, a bound value that has no entry in the data source still
            // gets display text from the NotInList handler below, formatted by the enum display
            // name formatter instead of being shown raw.
            _alarmType.Edit.HandleNotInList = true;
            _alarmType.Edit.EmptyValue = string.Empty;
            _alarmType.Edit.Properties.NotInList += (o, args) => args.DisplayText = args.Value.FormatWith(Globals.Formatters.EnumDisplayNameFormatter, null);

            // Validating fires when focus tries to leave the view and is the hook for the
            // unsaved-changes guard.
            Validating += EditorView_Validating;

            // Both handlers are added once here, so bindings are rebuilt on each bind and dropped
            // on each unbind.
            ViewModelBinding += ActiveGuardEventsEditorView_ViewModelBinding;
            ViewModelUnbinding += ActiveGuardEventsEditorView_ViewModelUnbinding;
        }

        private void ActiveGuardEventsEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if a view model of another type is bound.
            var viewModel = (ActiveGuardEventsEditorViewModel)ViewModel;
            // Валидация
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // OnPropertyChanged writes Name to the view model on every edit rather than on leaving
            // the control.
            ControlBindings.AddBinding<GarvanexTextEdit, object, ActiveGuardEventsEditorViewModel, string>(
                _name.TextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Name,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged,
                false);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _name.Edit, viewModel, x => x.Name);

            // The lookup data source is set before the AlarmType binding so the bound value can be
            // matched to an entry; it is reset to null on unbinding.
            _alarmType.Edit.Properties.DataSource = viewModel.AlarmTypes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding<GarvanexLookupEdit, object, ActiveGuardEventsEditorViewModel, global::ActiveGuard.Serialization.AlarmType?>(
                _alarmType.Edit,
                x => x.EditValue,
                viewModel,
                x => x.AlarmType,
                null,
                null,
                DataSourceUpdateMode.OnPropertyChanged,
                false);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _alarmType.Edit, viewModel, x => x.AlarmType);

            // One-way summary of the selection: null or an empty array shows Resources.None, one
            // watchlist shows its Name, and three show Text_SelectionFormat filled with 3.
            ControlBindings.AddOneWayBinding<GarvanexIconTextEdit, object, ActiveGuardEventsEditorViewModel, global::ActiveGuard.Serialization.Watchlist[]>(
                _watchlist.GarvanexIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                viewModel,
                x => x.Watchlists,
                x => x != null
                    ? x.Length == 1
                        ? x[0].Name
                        : x.Length > 1
                            ? string.Format(Resources.Text_SelectionFormat, x.Length)
                            : Resources.None
                    : Resources.None);

            // The summary turns italic only when it stands for more than one watchlist, so
            // multi-selection text stands apart from a single name.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding<AppearanceObject, FontStyle, ActiveGuardEventsEditorViewModel, global::ActiveGuard.Serialization.Watchlist[]>(
                _watchlist.GarvanexIconTextEditButton.IconTextEdit.Properties.Appearance,
                x => x.FontStyleDelta,
                viewModel,
                x => x.Watchlists,
                w => w != null && w.Length > 1
                    ? FontStyle.Italic
                    : FontStyle.Regular);

            ControlBindings.AddCommandBinding(
                _watchlist.GarvanexIconTextEditButton.SimpleButton,
                viewModel,
                x => x.EditWatchlistCommand,
                Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled,
                Garvanex.Infrastructure.Bindings.Commands.BindingOptions.Enabled);
            
            // The watchlist box is shown only while AvailableWatchlists is not null.
            ControlBindings.AddOneWayBinding<GarvanexIconEditBox, bool, ActiveGuardEventsEditorViewModel, global::ActiveGuard.Serialization.Watchlist[]>(
                _watchlist,
                x => x.Visible,
                viewModel,
                x => x.AvailableWatchlists,
                x => x != null);
            ControlBindingsExtensions.BindIsChanged(ControlBindings, _watchlist.GarvanexIconTextEditButton.IconTextEdit, viewModel, x => x.Watchlists);

            // The apply button caption follows IsNew, switching between the add text and the
            // not-new text.
            ControlBindings.AddActionBinding<GarvanexSimpleButton, ActiveGuardEventsEditorViewModel, bool>(
                _apply,
                viewModel,
                x => x.IsNew,
                (c, m) => { c.Text = m.IsNew ? Resources.EditorView_AddButtonText_IsNew : Resources.DirectoryEditorView_AddButtonText_IsNotNew; });

            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            ControlBindings.AddCommandBinding(_apply, viewModel.ApplyCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);

            // The whole view is hidden while the view model has no item.
            ControlBindings.AddOneWayBinding(this, x => x.Visible, viewModel, x => x.HasItem);

            // Maps view model property names to the captions of their editors on screen.
            viewModel.FieldNames["Name"] = _name.Caption;
            viewModel.FieldNames["Watchlists"] = _watchlist.Caption;
            viewModel.FieldNames["AlarmType"] = _alarmType.Caption;
        }
        private void ActiveGuardEventsEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clearing all bindings keeps the next bind from stacking on old ones.
            ControlBindings.Clear();
            _alarmType.Edit.Properties.DataSource = null;
        }
        private void EditorView_Validating(object sender, CancelEventArgs e)
        {
            // An unbound or disabled view lets focus leave without any check.
            if (!IsBound)
                return;

            if (!Enabled)
                return;

            var viewModel = (ActiveGuardEventsEditorViewModel)ViewModel;
            // DetectChanges runs first so IsChanged reflects the latest edits.
            viewModel.DetectChanges();
            if (!viewModel.IsChanged)
                return;

            DialogUtils.ShowWarning(Resources.EditorView_Validating_Object_is_not_saved,
                Resources.EditorView_Validating_You_need_to_complete_the_editing, Resources.Dialog_Caption_Warning);

            // Cancelling keeps focus in the view after the warning is shown.
            e.Cancel = true;
        }
    }
}
