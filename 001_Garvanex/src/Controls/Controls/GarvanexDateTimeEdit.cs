/*
 * Keeps one DateTime and shows it in a date edit and a time edit placed in a row on an auto-sizing
 * flow panel. Code sets the value through DateTime, which copies it into both edits while
 * _updating is set. A user edit in either part rebuilds the value from the date part and the time
 * part. DateTimeChanged is raised only when the result differs from the stored value. While the
 * date edit is hidden, the stored date is kept.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A date and a time of day edited side by side as one DateTime: the date comes from
    /// DateEdit (while it is shown and holds a date), the time of day from TimeEdit.
    /// </summary>
    public class GarvanexDateTimeEdit : GarvanexXtraUserControl
    {
        private readonly FlowLayoutPanel _panel;
        private DateTime _dateTime = DateTime.Today;
        /// <summary>
        /// Set while ShowDateTime writes to the edits, so their EditValueChanged events do not feed
        /// half-written values back into _dateTime.
        /// </summary>
        private bool _updating;
        private bool _isDateVisible = true;

        public GarvanexDateTimeEdit()
        {
            DateEdit = new GarvanexDateEdit { Name = "DateEdit", Width = 130, Margin = new Padding(0, 0, 6, 0) };
            TimeEdit = new GarvanexTimeEdit { Name = "TimeEdit", Width = 100, Margin = new Padding(0) };
            _panel = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                WrapContents = false,
                Margin = new Padding(0),
            };
            _panel.Controls.Add(DateEdit);
            _panel.Controls.Add(TimeEdit);
            Controls.Add(_panel);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            DateEdit.EditValueChanged += Part_EditValueChanged;
            TimeEdit.EditValueChanged += Part_EditValueChanged;
            // Fills both edits with the starting value, today at midnight.
            ShowDateTime();
        }

        /// <summary>
        /// Raised when DateTime changes, from either edit or from code.
        /// </summary>
        public event EventHandler DateTimeChanged;

        public GarvanexDateEdit DateEdit { get; }

        public GarvanexTimeEdit TimeEdit { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime DateTime
        {
            get { return _dateTime; }
            set
            {
                if (_dateTime == value)
                {
                    return;
                }
                _dateTime = value;
                ShowDateTime();
                DateTimeChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        [DefaultValue(true)]
        public bool IsDateVisible
        {
            get { return _isDateVisible; }
            set
            {
                _isDateVisible = value;
                DateEdit.Visible = value;
            }
        }

        private void ShowDateTime()
        {
            _updating = true;
            try
            {
                DateEdit.EditValue = _dateTime.Date;
                TimeEdit.EditValue = _dateTime;
            }
            finally
            {
                _updating = false;
            }
        }

        private void Part_EditValueChanged(object sender, EventArgs e)
        {
            if (_updating)
            {
                return;
            }
            // Each part falls back on the stored value when its edit holds no DateTime. For
            // example, with the time edit cleared and 10:30 stored, picking another day gives
            // 10:30 on that day.
            var date = IsDateVisible && DateEdit.EditValue is DateTime day ? day.Date : _dateTime.Date;
            var time = TimeEdit.EditValue is DateTime clock ? clock.TimeOfDay : _dateTime.TimeOfDay;
            var value = date + time;
            // No event when the edits produce the same moment, as when the date edit is set again
            // to the same day.
            if (value != _dateTime)
            {
                _dateTime = value;
                DateTimeChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
