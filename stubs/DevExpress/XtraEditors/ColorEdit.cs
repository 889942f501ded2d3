// Stand-in for the DevExpress colour, time and time-span edits (DevExpress can't be had here): a
// colour picked in the system colour dialog, a time of day in a time picker, and a time span typed
// as text.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A colour shown as a swatch beside its name; a click on a button or a double click on the
    /// text opens the colour dialog. EditValue is a Color, or null.
    /// </summary>
    public class ColorEdit : ButtonEdit
    {
        private readonly Panel _swatch = new Panel { Dock = DockStyle.Left, Width = 16, Margin = new Padding(0) };

        public ColorEdit()
        {
            Controls.Add(_swatch);
            MaskBox.DoubleClick += (sender, e) => PickColor();
            _swatch.Click += (sender, e) => PickColor();
        }

        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        public Color Color
        {
            get { return EditValue is Color color ? color : Color.Empty; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemColorEdit();
        }

        /// <summary>
        /// The colour the user picked becomes the value; a solid colour edit can change it (see
        /// CheckPickedColor).
        /// </summary>
        protected virtual Color CheckPickedColor(Color color)
        {
            return color;
        }

        protected override void OnButtonClick(EditorButton button)
        {
            base.OnButtonClick(button);
            PickColor();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            // The text is the colour's name: it is picked, not typed.
            MaskBox.ReadOnly = true;
            _swatch.SendToBack();
        }

        protected override void UpdateDisplayCore()
        {
            base.UpdateDisplayCore();
            MaskBox.Text = Properties.GetDisplayText(EditValue);
            _swatch.BackColor = EditValue is Color color && !color.IsEmpty ? Color.FromArgb(255, color) : SystemColors.Window;
        }

        private void PickColor()
        {
            if (Properties.ReadOnly)
            {
                return;
            }
            using (var dialog = new ColorDialog { Color = Color, FullOpen = true })
            {
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    EditValue = CheckPickedColor(dialog.Color);
                }
            }
        }
    }

    /// <summary>
    /// A time of day picked in a time picker; EditValue is a DateTime of which the time counts.
    /// </summary>
    public class TimeEdit : BaseEdit
    {
        private readonly DateTimePicker _picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };

        public TimeEdit()
        {
            _picker.ValueChanged += (sender, e) => SetEditValueFromInput(_picker.Value);
            HostControl(_picker);
        }

        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        public DateTime Time
        {
            get { return EditValue is DateTime time ? time : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        protected override void OnPropertiesChanged()
        {
            _picker.Enabled = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplayCore()
        {
            if (EditValue is DateTime value && value >= _picker.MinDate && value <= _picker.MaxDate)
            {
                _picker.Value = value;
            }
        }
    }

    /// <summary>
    /// A time span typed as text (see RepositoryItemTimeSpanEdit for the forms it reads); text that
    /// does not read as one leaves the value as it was and is put back when the edit is left.
    /// EditValue is a TimeSpan.
    /// </summary>
    public class TimeSpanEdit : BaseEdit
    {
        private readonly TextBox _textBox = new TextBox();

        public TimeSpanEdit()
        {
            _textBox.TextChanged += TextBox_TextChanged;
            _textBox.Leave += (sender, e) => Commit();
            HostControl(_textBox);
            base.EditValue = TimeSpan.Zero;
            UpdateDisplay();
        }

        public new RepositoryItemTimeSpanEdit Properties => (RepositoryItemTimeSpanEdit)base.Properties;

        public TimeSpan TimeSpan
        {
            get { return EditValue is TimeSpan span ? span : TimeSpan.Zero; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeSpanEdit();
        }

        protected override void OnPropertiesChanged()
        {
            _textBox.ReadOnly = Properties.ReadOnly;
            _textBox.BorderStyle = ToBorderStyle(Properties.BorderStyle);
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplayCore()
        {
            _textBox.Text = Properties.GetDisplayText(EditValue);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            Commit();
            base.OnValidating(e);
        }

        private void TextBox_TextChanged(object sender, EventArgs e)
        {
            if (!IsUpdatingDisplay && Properties.ValidateImmediately && Properties.TryParse(_textBox.Text, out var value))
            {
                SetEditValueFromInput(value);
            }
        }

        /// <summary>
        /// Takes the typed value, or puts back the text of the value held.
        /// </summary>
        private void Commit()
        {
            if (Properties.TryParse(_textBox.Text, out var value))
            {
                SetEditValueFromInput(value);
            }
            UpdateDisplay();
        }
    }
}
