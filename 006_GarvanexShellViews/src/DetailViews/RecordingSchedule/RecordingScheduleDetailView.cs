/*
 * Builds the recording schedule page in code: a title box, a label, the slot list and a row of
 * add, edit and remove buttons, stacked top-down in a scrolling panel. The handlers for the
 * binding events are attached before the view model is assigned at the end of the constructor, so
 * any binding raised by that assignment is already handled. Selecting in the list writes the view
 * model's SelectedItem and calls UpdateState, so the edit and remove commands, whose CanExecute
 * tests SelectedItem, follow the selection. Double-clicking a slot runs the edit command, the same
 * command the edit button is bound to.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// The recording schedule's page: its title and its slots with add, edit and remove. The
    /// page makes its own view model, as the schedule editor creates it bare.
    /// </summary>
    public class RecordingScheduleDetailView : GarvanexXtraView
    {
        private readonly GarvanexTextBox _title;
        private readonly ListBox _items;
        private readonly Button _add;
        private readonly Button _edit;
        private readonly Button _remove;

        public RecordingScheduleDetailView()
        {
            _title = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_title", Caption = Resources.RecordingScheduleDetailView_Title_Caption };
            // The field is typed as ListBox but holds a GarvanexListBox. IntegralHeight false
            // keeps the list at exactly 200 pixels rather than shrinking it to a whole number of
            // rows.
            _items = new Garvanex.Controls.Controls.GarvanexListBox { Name = "_items", Width = 380, Height = 200, IntegralHeight = false };
            _add = new Button { Name = "_add", Text = Resources.RecordingScheduleDetailView_Add_Text, AutoSize = true };
            _edit = new Button { Name = "_edit", Text = Resources.RecordingScheduleDetailView_Edit_Text, AutoSize = true };
            _remove = new Button { Name = "_remove", Text = Resources.RecordingScheduleDetailView_Remove_Text, AutoSize = true };
            // Single-row strip for the three buttons; WrapContents false keeps them side by side.
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { _add, _edit, _remove });
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[]
            {
                _title, new Label { Text = Resources.RecordingScheduleDetailView_Items_Caption, AutoSize = true }, _items, buttons
            });
            Controls.Add(layout);
            Name = "RecordingScheduleDetailView";

            // The pattern match skips the update while no view model of this type is set. With
            // nothing selected, the "as" yields null, which disables edit and remove.
            _items.SelectedIndexChanged += (sender, e) =>
            {
                if (ViewModel is RecordingScheduleDetailViewModel viewModel)
                {
                    viewModel.SelectedItem = _items.SelectedItem as ScheduleItem;
                    viewModel.UpdateState();
                }
            };
            _items.DoubleClick += (sender, e) => ((RecordingScheduleDetailViewModel)ViewModel).EditItemCommand.Execute(null);
            ViewModelBinding += View_ViewModelBinding;
            // Clearing the bindings on unbind keeps a later view model from getting a second set
            // of bindings on top of the first.
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
            ViewModel = new RecordingScheduleDetailViewModel();
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RecordingScheduleDetailViewModel)ViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            // Items is a BindingList, so adds, removals and replaced slots in the view model
            // appear in the list without rebinding.
            _items.DataSource = viewModel.Items;
            ControlBindings.AddCommandBinding(_add, viewModel.AddItemCommand);
            ControlBindings.AddCommandBinding(_edit, viewModel.EditItemCommand);
            ControlBindings.AddCommandBinding(_remove, viewModel.RemoveItemCommand);
            // Records the title box's caption under the Title property name in the view model's
            // FieldNames.
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });

            // The slots' error (two at the same time) has no edit to show it: it shows beside the list.
            var itemsError = new ErrorProvider { BlinkStyle = ErrorBlinkStyle.NeverBlink };
            // Runs after each validation. When GetPropertyError leaves ErrorText empty, SetError
            // clears the icon beside the list.
            viewModel.Validated += (s, a) =>
            {
                var info = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                viewModel.GetPropertyError(nameof(viewModel.Items), info);
                itemsError.SetError(_items, info.ErrorText);
            };
        }
    }
}
