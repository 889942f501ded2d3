// Stand-in for the DevExpress spin, date, font, picture and track-bar edits (DevExpress can't be had
// here): each edits its value in the WinForms control of the same kind.
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A number spun up and down by Properties.Increment within MinValue..MaxValue; EditValue is a
    /// decimal.
    /// </summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown _upDown = new NumericUpDown();

        public SpinEdit()
        {
            _upDown.ValueChanged += (sender, e) => SetEditValueFromInput(_upDown.Value);
            HostControl(_upDown);
            base.EditValue = 0m;
        }

        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;

        public decimal Value
        {
            get { return EditValue == null ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        protected override void OnPropertiesChanged()
        {
            var properties = Properties;
            bool limited = properties.MinValue != 0 || properties.MaxValue != 0;
            _upDown.Minimum = limited ? properties.MinValue : decimal.MinValue;
            _upDown.Maximum = limited ? properties.MaxValue : decimal.MaxValue;
            _upDown.Increment = properties.Increment;
            _upDown.ReadOnly = properties.ReadOnly;
            _upDown.InterceptArrowKeys = !properties.ReadOnly;
            _upDown.BorderStyle = ToBorderStyle(properties.BorderStyle);
            // Only an n or f mask followed by a digit count sets decimal places here. Any other
            // mask gives none and is not applied as DevExpress applies it.
            var decimals = Regex.Match(properties.Mask.EditMask ?? string.Empty, @"^[nNfF](\d+)$");
            _upDown.DecimalPlaces = decimals.Success ? int.Parse(decimals.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
            _upDown.ThousandsSeparator = properties.Mask.EditMask.StartsWith("n", StringComparison.OrdinalIgnoreCase);
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplayCore()
        {
            _upDown.Value = Math.Max(_upDown.Minimum, Math.Min(_upDown.Maximum, Value));
        }
    }

    /// <summary>
    /// A date picked in a DateTimePicker; EditValue is a DateTime, or null while the picker's check
    /// box is cleared.
    /// </summary>
    public class DateEdit : BaseEdit
    {
        // The short date, as the real edit shows it, keeps every part in view to type into; Mono
        // draws no day numbers in the drop-down in its default font (DejaVu Sans), but does in Arial's.
        private readonly DateTimePicker _picker = new DateTimePicker { ShowCheckBox = true, Checked = false, Format = DateTimePickerFormat.Short, CalendarFont = new Font("Arial", 8.25f) };

        public DateEdit()
        {
            // A null value is shown by clearing the picker's check box, whereas the DevExpress
            // date edit has no check box and shows empty text for null.
            _picker.ValueChanged += (sender, e) => SetEditValueFromInput(_picker.Checked ? (object)_picker.Value : null);
            HostControl(_picker);
        }

        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        protected override void OnPropertiesChanged()
        {
            // Read-only disables the picker, whereas DevExpress keeps a read-only edit enabled and
            // only stops changes to its value.
            _picker.Enabled = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplayCore()
        {
            // A date outside the picker's range is shown as cleared here, though EditValue keeps
            // it; DevExpress shows any date.
            if (EditValue is DateTime value && value >= _picker.MinDate && value <= _picker.MaxDate)
            {
                _picker.Value = value;
                _picker.Checked = true;
            }
            else
            {
                _picker.Checked = false;
            }
        }
    }

    /// <summary>
    /// A font family picked from the installed ones; EditValue is the family name.
    /// </summary>
    public class FontEdit : BaseEdit
    {
        private readonly ComboBox _comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };

        public FontEdit()
        {
            _comboBox.Items.AddRange(FontFamily.Families.Select(family => (object)family.Name).ToArray());
            _comboBox.SelectedIndexChanged += (sender, e) => SetEditValueFromInput(_comboBox.SelectedItem);
            HostControl(_comboBox);
        }

        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemFontEdit();
        }

        protected override void OnPropertiesChanged()
        {
            // As in DateEdit, read-only disables the control instead of leaving it enabled but
            // uneditable as DevExpress does.
            _comboBox.Enabled = !Properties.ReadOnly;
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplayCore()
        {
            _comboBox.SelectedIndex = EditValue == null ? -1 : _comboBox.FindStringExact(EditValue.ToString());
        }
    }

    /// <summary>
    /// Shows an image; EditValue is the Image, or image bytes that are decoded for display.
    /// </summary>
    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox _pictureBox = new PictureBox();
        private readonly ContextMenuStrip _menu = new ContextMenuStrip();

        public PictureEdit()
        {
            // The menu offers only Copy, whereas the DevExpress picture menu also has cut, paste,
            // delete, load and save.
            _menu.Items.Add("Copy", null, (sender, e) => { if (Image != null) Clipboard.SetImage(Image); });
            HostControl(_pictureBox);
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image
        {
            get { return _pictureBox.Image; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPictureEdit();
        }

        protected override void OnPropertiesChanged()
        {
            _pictureBox.BorderStyle = ToBorderStyle(Properties.BorderStyle);
            _pictureBox.ContextMenuStrip = Properties.ShowMenu ? _menu : null;
            base.OnPropertiesChanged();
        }

        /// <summary>
        /// Zoom scales the image to fit, Squeeze only shrinks a larger one, Stretch fills, Clip shows
        /// it unscaled.
        /// </summary>
        protected override void UpdateDisplayCore()
        {
            var image = EditValue as Image;
            if (image == null && EditValue is byte[] bytes && bytes.Length > 0)
            {
                using (var stream = new System.IO.MemoryStream(bytes))
                {
                    image = new Bitmap(Image.FromStream(stream));
                }
            }
            _pictureBox.Image = image;
            switch (Properties.SizeMode)
            {
                case PictureSizeMode.Zoom:
                    _pictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    break;
                case PictureSizeMode.Squeeze:
                    bool larger = image != null && (image.Width > _pictureBox.Width || image.Height > _pictureBox.Height);
                    _pictureBox.SizeMode = larger ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                    break;
                case PictureSizeMode.Stretch:
                // Both one-axis stretch modes fill the box in both directions here, unlike
                // DevExpress, which stretches them along one axis only.
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical:
                    _pictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                default:
                    _pictureBox.SizeMode = PictureBoxSizeMode.Normal;
                    break;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (Properties.SizeMode == PictureSizeMode.Squeeze)
            {
                UpdateDisplay();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _menu.Dispose();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// An integer picked on a TrackBar, with the labels of Properties.Labels drawn under it.
    /// </summary>
    public class TrackBarControl : BaseEdit
    {
        private readonly TrackBar _trackBar = new TrackBar { TickStyle = TickStyle.BottomRight };
        private readonly Panel _labels = new Panel { Dock = DockStyle.Bottom, Height = 16 };
        private readonly ToolTip _toolTip = new ToolTip();

        public TrackBarControl()
        {
            _trackBar.ValueChanged += TrackBar_ValueChanged;
            _labels.Paint += Labels_Paint;
            HostControl(_trackBar);
            Controls.Add(_labels);
            base.EditValue = 0;
        }

        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;

        public int Value
        {
            get { return EditValue == null ? 0 : Convert.ToInt32(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTrackBar();
        }

        protected override void OnPropertiesChanged()
        {
            var properties = Properties;
            _trackBar.Minimum = properties.Minimum;
            _trackBar.Maximum = Math.Max(properties.Minimum, properties.Maximum);
            _trackBar.LargeChange = properties.LargeChange;
            _trackBar.TickFrequency = properties.TickFrequency;
            // Read-only disables the track bar here, as in the other edits of this stub, rather
            // than keeping it enabled as DevExpress does.
            _trackBar.Enabled = !properties.ReadOnly;
            _labels.Visible = properties.ShowLabels && properties.Labels.Count > 0;
            _labels.Invalidate();
            base.OnPropertiesChanged();
        }

        protected override void UpdateDisplayCore()
        {
            _trackBar.Value = Math.Max(_trackBar.Minimum, Math.Min(_trackBar.Maximum, Value));
        }

        private void TrackBar_ValueChanged(object sender, EventArgs e)
        {
            SetEditValueFromInput(_trackBar.Value);
            if (Properties.ShowValueToolTip)
            {
                _toolTip.SetToolTip(_trackBar, _trackBar.Value.ToString(CultureInfo.CurrentCulture));
            }
        }

        /// <summary>
        /// Draws each label centred under the position of its value (the thumb travels between
        /// about 12 pixels from either end).
        /// </summary>
        private void Labels_Paint(object sender, PaintEventArgs e)
        {
            var properties = Properties;
            int range = Math.Max(1, _trackBar.Maximum - _trackBar.Minimum);
            const int inset = 12;
            var appearance = properties.LabelAppearance;
            var color = appearance.Options.UseForeColor ? appearance.ForeColor : ForeColor;
            foreach (var label in properties.Labels)
            {
                int x = inset + (int)((long)(label.Value - _trackBar.Minimum) * (_labels.Width - 2 * inset) / range);
                var size = TextRenderer.MeasureText(label.Label ?? string.Empty, appearance.Font);
                TextRenderer.DrawText(e.Graphics, label.Label, appearance.Font, new Point(x - size.Width / 2, 0), color);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _toolTip.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
