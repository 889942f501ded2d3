/*
 * Builds the scheduled event page: the type, title and source boxes shared with other event pages,
 * a choice between two schedule modes, an interval, a list of times with add, edit and remove
 * buttons, and a user calendar picker. The constructor lays out all the controls once.
 * View_ViewModelBinding connects them to a ScheduledEventDetailViewModel and to its parent
 * EventViewModel, and unbinding clears those bindings. The list's selection is pushed into the
 * view model by hand through SelectedIndexChanged, and a double-click runs the view model's edit
 * command. Validation errors are shown through an error manager that reads the view model.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The scheduled event's page: its type, title and source, whether it is raised at the listed
    /// times of the week or repeated at an interval, the list of times with add, edit and remove,
    /// and the user calendar.
    /// </summary>
    public class ScheduledEventDetailView : GarvanexXtraView
    {
        private readonly GarvanexIconEditBox _eventType;
        private readonly GarvanexTextBox _title;
        private readonly GarvanexIconEditBox _source;
        private readonly ComboBox _type;
        private readonly NumericUpDown _interval;
        private readonly ListBox _items;
        private readonly Button _add;
        private readonly Button _edit;
        private readonly Button _remove;
        private readonly GarvanexIconEditBox _userCalendar;

        public ScheduledEventDetailView()
        {
            _eventType = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_eventType", Caption = Resources.ScheduledEventDetailView_EventType_Caption };
            _title = new GarvanexTextBox { IsDescriptionVisible = false, Name = "_title", Caption = Resources.ScheduledEventDetailView_Title_Caption };
            _source = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_source", Caption = Resources.ScheduledEventDetailView_Source_Caption };
            _type = new ComboBox { Name = "_type", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            // The combo box items are the enum values in value order, which the SelectedIndex
            // binding below depends on.
            _type.Items.AddRange(Enum.GetValues(typeof(ScheduledEventDetailViewModel.ScheduledEventType)).Cast<object>().ToArray());
            // The range 0 to int.MaxValue keeps the decimal value within int, so the cast back to
            // int in the binding never overflows.
            _interval = new NumericUpDown { Name = "_interval", Minimum = 0, Maximum = int.MaxValue, Width = 120 };
            // MultiExtended lets the user select several times at once, with Shift and Ctrl.
            _items = new ListBox { Name = "_items", SelectionMode = SelectionMode.MultiExtended, Width = 300, Height = 150, IntegralHeight = false };
            _add = new Button { Name = "_add", Text = Resources.ScheduledEventDetailView_Add_Text, AutoSize = true };
            _edit = new Button { Name = "_edit", Text = Resources.ScheduledEventDetailView_Edit_Text, AutoSize = true };
            _remove = new Button { Name = "_remove", Text = Resources.ScheduledEventDetailView_Remove_Text, AutoSize = true };
            _userCalendar = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_userCalendar", Caption = Resources.ScheduledEventDetailView_UserCalendar_Caption };

            // The three buttons sit side by side in their own panel, which is one row of the
            // page's top-down layout.
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { _add, _edit, _remove });
            var layout = new FlowLayoutPanel { Name = "_layout", Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[]
            {
                _eventType, _title, _source,
                new Label { Text = Resources.ScheduledEventDetailView_Type_Caption, AutoSize = true }, _type,
                new Label { Text = Resources.ScheduledEventDetailView_Interval_Caption, AutoSize = true }, _interval,
                new Label { Text = Resources.ScheduledEventDetailView_Times_Caption, AutoSize = true }, _items, buttons,
                _userCalendar
            });
            Controls.Add(layout);
            // This name is fixed text, unlike the default page, which takes its name from its
            // type.
            Name = "ScheduledEventDetailView";

            _items.SelectedIndexChanged += Items_SelectedIndexChanged;
            // Double-clicking a time runs the same command as the Edit button.
            _items.DoubleClick += (sender, e) => ((ScheduledEventDetailViewModel)ViewModel).EditItemCommand.Execute(null);
            ViewModelBinding += View_ViewModelBinding;
            // Clearing on unbind stops an old view model's bindings from staying attached when a
            // new one is bound.
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ScheduledEventDetailViewModel)ViewModel;
            // The event type and its selection belong to the editor, not to the page.
            var parent = (EventViewModel)viewModel.ParentViewModel;

            ControlBindings.AddOneWayBinding(_eventType.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, parent, x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.GarvanexIconTextEditButton.SimpleButton, parent.SelectEventTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            ControlBindings.AddOneWayBinding(_source.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId,
                x => x == 0 ? Resources.EventDetailViewModel_SourcetTitle_Empty : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_source.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // The list holds the types in value order, so an index is a type.
            ControlBindings.AddBinding(_type, x => x.SelectedIndex, viewModel, x => x.Type,
                x => (int)x, x => (ScheduledEventDetailViewModel.ScheduledEventType)(int)x);
            // The control holds a decimal and the view model holds an int. For example, 3600
            // becomes 3600m on the way to the control and 3600 on the way back.
            ControlBindings.AddBinding(_interval, x => x.Value, viewModel, x => x.Interval,
                x => (decimal)x, x => (int)(decimal)x);
            // The interval means something only for a periodical event.
            ControlBindings.AddOneWayBinding(_interval, x => x.Enabled, viewModel, x => x.Type,
                x => x == ScheduledEventDetailViewModel.ScheduledEventType.Periodical);

            // The list is filled by setting DataSource directly, not through ControlBindings.
            _items.DataSource = viewModel.Items;
            ControlBindings.AddCommandBinding(_add, viewModel.AddItemCommand);
            ControlBindings.AddCommandBinding(_edit, viewModel.EditItemCommand);
            ControlBindings.AddCommandBinding(_remove, viewModel.RemoveItemCommand);

            ControlBindings.AddOneWayBinding(_userCalendar.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.UserCalendarId,
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_userCalendar.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeUserCalendarCommand);

            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            // The interval box has no caption of its own, so its label text is used as the field
            // name.
            viewModel.FieldNames[nameof(viewModel.Interval)] = Resources.ScheduledEventDetailView_Interval_Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        private void Items_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The type test skips the update when no ScheduledEventDetailViewModel is bound.
            if (ViewModel is ScheduledEventDetailViewModel viewModel)
            {
                // The view model receives a snapshot of the selected indices, copied into a new
                // list each time the selection changes.
                viewModel.SelectedIndexes = _items.SelectedIndices.Cast<int>().ToList();
            }
        }
    }
}
