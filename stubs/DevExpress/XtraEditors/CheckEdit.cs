// Stand-in for the DevExpress check edit (DevExpress can't be had here): a check box or radio button
// with a caption, drawn with the WinForms look, whose value is true, false or null.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class CheckEdit : BaseEdit
    {
        private const int GlyphSize = 13;
        private const int GlyphGap = 4;
        private string _caption = string.Empty;

        public CheckEdit()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            base.EditValue = false;
            GotFocus += (sender, e) => Invalidate();
            LostFocus += (sender, e) => Invalidate();
        }

        public event EventHandler CheckedChanged;

        public event EventHandler CheckStateChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        /// <summary>
        /// true, false, or null for the indeterminate state.
        /// </summary>
        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is CheckState state ? ToEditValue(state) : value; }
        }

        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { EditValue = value; }
        }

        public CheckState CheckState
        {
            // Only a bool counts as checked or unchecked, and anything else reads as
            // Indeterminate; DevExpress instead compares EditValue with the repository item's
            // ValueChecked, ValueUnchecked and ValueGrayed.
            get { return EditValue is bool value ? (value ? CheckState.Checked : CheckState.Unchecked) : CheckState.Indeterminate; }
            set { EditValue = ToEditValue(value); }
        }

        /// <summary>
        /// The caption, kept in Properties.Caption.
        /// </summary>
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Invalidate();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
            CheckStateChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            if (Properties.AutoWidth && IsHandleCreated)
            {
                Width = GetPreferredSize(Size.Empty).Width;
            }
            if (_caption != Properties.Caption)
            {
                _caption = Properties.Caption;
                OnTextChanged(EventArgs.Empty);
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var textSize = TextRenderer.MeasureText(Properties.Caption, Font);
            return new Size(GlyphSize + GlyphGap + textSize.Width + 2, Math.Max(GlyphSize, textSize.Height) + 4);
        }

        /// <summary>
        /// A click or Space flips the check; a radio style only sets it.
        /// </summary>
        protected virtual void Toggle()
        {
            if (Properties.ReadOnly || !Enabled)
            {
                return;
            }
            // A click or Space never reaches the indeterminate state in this stub, while
            // DevExpress includes that state in the cycle when Properties.AllowGrayed is true.
            var next = Properties.IsRadio ? CheckState.Checked : (CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            SetEditValueFromInput(ToEditValue(next));
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            Focus();
            if (e.Button == MouseButtons.Left)
            {
                Toggle();
            }
            base.OnMouseClick(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space)
            {
                Toggle();
                e.Handled = true;
            }
            base.OnKeyDown(e);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var properties = Properties;
            var glyph = new Rectangle(0, (Height - GlyphSize) / 2, GlyphSize, GlyphSize);
            var text = new Rectangle(GlyphSize + GlyphGap, 0, Math.Max(0, Width - GlyphSize - GlyphGap), Height);
            if (properties.GlyphAlignment == HorzAlignment.Far)
            {
                glyph.X = Width - GlyphSize;
                text.X = 0;
            }
            else if (properties.GlyphAlignment == HorzAlignment.Center)
            {
                glyph.X = (Width - GlyphSize) / 2;
                text = Rectangle.Empty;
            }
            CheckEditPainter.DrawGlyph(e.Graphics, glyph, CheckState, properties.IsRadio, Enabled);
            if (!text.IsEmpty)
            {
                TextRenderer.DrawText(e.Graphics, properties.Caption, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
                                      TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            if (Focused && ShowFocusCues)
            {
                ControlPaint.DrawFocusRectangle(e.Graphics, properties.FullFocusRect || text.IsEmpty ? ClientRectangle : text);
            }
        }

        private static object ToEditValue(CheckState state)
        {
            return state == CheckState.Indeterminate ? (object)null : state == CheckState.Checked;
        }
    }
}
