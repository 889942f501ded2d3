/*
 * Builds the slot dialog in code: a day drop-down, a time picker, a profile box with a choose
 * button, and OK and Cancel buttons. Bindings are made when a RecordingScheduleItemViewModel is
 * bound and cleared on unbind. As an IDialogView it exposes its view model as a dialog view model
 * and names OK and Cancel as its accept and cancel buttons. The day is carried as a list index,
 * the time through the picker's value, and the profile is shown read-only and changed only through
 * the view model's command.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.RecordingSchedule
{
    /// <summary>
    /// The slot dialog of a recording schedule: the day (a day of the week or every day), the
    /// time of day and the recording profile, with its own OK and Cancel, which run the view
    /// model's commands.
    /// </summary>
    public class RecordingScheduleItemView : GarvanexXtraView, IDialogView
    {
        private readonly ComboBox _day;
        private readonly DateTimePicker _time;
        private readonly GarvanexIconEditBox _profile;
        private readonly Button _ok;
        private readonly Button _cancel;

        public RecordingScheduleItemView()
        {
            // DropDownList stops free typing, so SelectedIndex is always one of the listed days or
            // -1.
            _day = new ComboBox { Name = "_day", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            // Range(0, EveryDay + 1) yields every number from 0 to EveryDay, with EveryDay last.
            // If EveryDay were n, the list would hold n + 1 entries, each captioned by GetDayText.
            _day.Items.AddRange(Enumerable.Range(0, ScheduleItem.EveryDay + 1).Select(x => (object)ScheduleItem.GetDayText(x)).ToArray());
            // Time format with ShowUpDown gives a spinner for the time of day instead of a
            // calendar drop-down.
            _time = new DateTimePicker { Name = "_time", Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 120 };
            _profile = new GarvanexIconEditBox { IsDescriptionVisible = false, Name = "_profile", Caption = Resources.RecordingScheduleItemView_Profile_Caption, Width = 380 };
            _ok = new Button { Name = "_ok", Text = Resources.RecordingScheduleItemView_Ok_Text, AutoSize = true };
            _cancel = new Button { Name = "_cancel", Text = Resources.RecordingScheduleItemView_Cancel_Text, AutoSize = true };
            var buttons = new FlowLayoutPanel { AutoSize = true, WrapContents = false };
            buttons.Controls.AddRange(new Control[] { _ok, _cancel });
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[]
            {
                new Label { Text = Resources.RecordingScheduleDetailView_DayColumn_Caption, AutoSize = true }, _day,
                new Label { Text = Resources.RecordingScheduleItemView_Time_Caption, AutoSize = true }, _time,
                _profile, buttons
            });
            Controls.Add(layout);
            Name = "RecordingScheduleItemView";
            // Fixed size for the dialog; the layout panel fills it.
            Size = new System.Drawing.Size(420, 240);

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        /// <summary>
        /// Null when the bound view model is not an IDialogViewModel.
        /// </summary>
        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _ok;

        public IButtonControl CancelButton => _cancel;

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (RecordingScheduleItemViewModel)ViewModel;
            // The list holds the days in number order, so an index is a day.
            ControlBindings.AddBinding(_day, x => x.SelectedIndex, viewModel, x => x.Day);
            ControlBindings.AddBinding(_time, x => x.Value, viewModel, x => x.Time);
            // One-way with an identity converter: the profile title is only displayed, and the
            // profile changes only through ChangeControllerCommand on the box's button.
            ControlBindings.AddOneWayBinding(_profile.GarvanexIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.RecordingProfileTitle, x => x);
            ControlBindings.AddCommandBinding(_profile.GarvanexIconTextEditButton.SimpleButton, viewModel.ChangeControllerCommand);
            // OK and Cancel run the view model's commands, which decide the Result read by the
            // schedule page.
            ControlBindings.AddCommandBinding(_ok, viewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancel, viewModel.CancelCommand);
        }
    }
}
