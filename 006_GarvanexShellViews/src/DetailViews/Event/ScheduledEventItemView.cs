using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// The dialog page of one time of a scheduled event: the day of the week and the time of day.
    /// </summary>
    public class ScheduledEventItemView : GarvanexXtraView
    {
        private readonly ComboBox _day;
        private readonly DateTimePicker _time;

        public ScheduledEventItemView()
        {
            _day = new ComboBox { Name = "_day", DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
            _day.Items.AddRange(Enum.GetValues(typeof(DayOfWeek)).Cast<object>().ToArray());
            _time = new DateTimePicker { Name = "_time", Format = DateTimePickerFormat.Time, ShowUpDown = true, Width = 120 };
            var layout = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, Padding = new Padding(10) };
            layout.Controls.AddRange(new Control[]
            {
                new Label { Text = Resources.ScheduledEventItemView_Day_Caption, AutoSize = true }, _day,
                new Label { Text = Resources.ScheduledEventItemView_Time_Caption, AutoSize = true }, _time
            });
            Controls.Add(layout);
            Name = "ScheduledEventItemView";
            Size = new System.Drawing.Size(260, 140);

            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += (sender, e) => ControlBindings.Clear();
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ScheduledEventItemViewModel)ViewModel;
            // The list holds the days in value order, so an index is a day.
            ControlBindings.AddBinding(_day, x => x.SelectedIndex, viewModel, x => x.Day, x => (int)x, x => (DayOfWeek)(int)x);
            // The picker edits a date; only its time of day is the item's.
            ControlBindings.AddBinding(_time, x => x.Value, viewModel, x => x.Time, x => DateTime.Today + x, x => ((DateTime)x).TimeOfDay);
        }
    }
}
