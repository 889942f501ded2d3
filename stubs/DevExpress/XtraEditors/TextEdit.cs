// Stand-in for the DevExpress text edits (DevExpress can't be had here): a value edited in a hosted
// TextBox, with a prompt while empty, input masks, editor buttons and a multi-line variant.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// The TextBox inside a text edit.
    /// </summary>
    public class TextBoxMaskBox : TextBox
    {
    }
}

namespace DevExpress.XtraEditors
{
    public class TextEdit : BaseEdit
    {
        private readonly TextBoxMaskBox _maskBox = new TextBoxMaskBox();
        private bool _showingPrompt;
        private string _lastValidText = string.Empty;

        public TextEdit()
        {
            _maskBox.TextChanged += MaskBox_TextChanged;
            _maskBox.KeyPress += MaskBox_KeyPress;
            _maskBox.KeyDown += MaskBox_KeyDown;
            _maskBox.GotFocus += (sender, e) => UpdateDisplay();
            _maskBox.LostFocus += (sender, e) => UpdateDisplay();
            HostControl(_maskBox);
            UpdateDisplay();
        }

        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        public TextBoxMaskBox MaskBox => _maskBox;

        /// <summary>
        /// The text being edited; setting it sets EditValue.
        /// </summary>
        public override string Text
        {
            get { return _showingPrompt ? string.Empty : _maskBox.Text; }
            set { EditValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected override void OnEditValueChanged()
        {
            bool fromInput = IsInputChange;
            base.OnEditValueChanged();
            if (MatchesMask(Text))
            {
                _lastValidText = Text;
            }
            if (!fromInput)
            {
                OnTextChanged(EventArgs.Empty);
            }
        }

        protected override void OnPropertiesChanged()
        {
            var properties = Properties;
            _maskBox.ReadOnly = properties.ReadOnly;
            // A MaxLength of zero caps the text at 32767 characters in this stub, while DevExpress
            // takes zero as no limit.
            _maskBox.MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            _maskBox.BorderStyle = ToBorderStyle(properties.BorderStyle);
            if (properties.Appearance.Options.UseBackColor)
            {
                _maskBox.BackColor = properties.Appearance.BackColor;
            }
            else if (properties.UseReadOnlyAppearance && properties.ReadOnly)
            {
                _maskBox.BackColor = SystemColors.Control;
            }
            else
            {
                _maskBox.ResetBackColor();
            }
            base.OnPropertiesChanged();
            if (properties.AutoHeight && !_maskBox.Multiline)
            {
                Height = _maskBox.PreferredHeight;
            }
        }

        /// <summary>
        /// Shows the value (formatted when the edit is not focused), or the grey prompt when there
        /// is no text to show.
        /// </summary>
        protected override void UpdateDisplayCore()
        {
            var properties = Properties;
            bool focused = _maskBox.Focused;
            string text;
            if (EditValue == null || EditValue == DBNull.Value)
            {
                text = string.Empty;
            }
            else if (focused)
            {
                text = Convert.ToString(EditValue, CultureInfo.CurrentCulture);
            }
            else if (properties.Mask.UseMaskAsDisplayFormat && properties.Mask.MaskType == MaskType.Numeric && EditValue is IFormattable formattable)
            {
                text = formattable.ToString(properties.Mask.EditMask, CultureInfo.CurrentCulture);
            }
            else
            {
                text = properties.DisplayFormat.GetDisplayText(EditValue);
            }
            string prompt = GetPrompt(focused, text);
            _showingPrompt = prompt != null;
            _maskBox.UseSystemPasswordChar = properties.UseSystemPasswordChar && !_showingPrompt;
            _maskBox.ForeColor = _showingPrompt ? SystemColors.GrayText : ForeColor;
            _maskBox.Text = _showingPrompt ? prompt : text;
        }

        private string GetPrompt(bool focused, string text)
        {
            var properties = Properties;
            if (text.Length > 0 || (focused && !properties.ShowNullValuePromptWhenFocused))
            {
                return null;
            }
            if (properties.NullValuePrompt.Length > 0 && (EditValue == null || properties.NullValuePromptShowForEmptyValue || focused))
            {
                return properties.NullValuePrompt;
            }
            if (properties.NullText.Length > 0 && EditValue == null && !focused)
            {
                return properties.NullText;
            }
            return null;
        }

        private void MaskBox_TextChanged(object sender, EventArgs e)
        {
            if (IsUpdatingDisplay || _showingPrompt)
            {
                return;
            }
            SetEditValueFromInput(ParseInput(_maskBox.Text));
            OnTextChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Typed text becomes a string value; under a numeric mask it becomes a number of the type
        /// the value had, or a decimal, and empty text becomes null.
        /// </summary>
        private object ParseInput(string text)
        {
            // Only a numeric mask turns typed text into a number here; under a DateTime mask
            // DevExpress gives the edit a DateTime value, while this stub keeps the typed string.
            if (Properties.Mask.MaskType != MaskType.Numeric)
            {
                return text;
            }
            if (!decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out var number))
            {
                return text.Length == 0 ? null : EditValue;
            }
            var type = EditValue?.GetType();
            if (type != null && type != typeof(string) && type.IsPrimitive)
            {
                try
                {
                    return Convert.ChangeType(number, type, CultureInfo.CurrentCulture);
                }
                catch (OverflowException)
                {
                    return EditValue;
                }
            }
            return number;
        }

        private void MaskBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (_showingPrompt && !char.IsControl(e.KeyChar))
            {
                // The prompt shown in a focused edit gives way to the first typed character.
                _showingPrompt = false;
                _maskBox.ForeColor = ForeColor;
                _maskBox.Text = string.Empty;
            }
            if (Properties.Mask.MaskType != MaskType.Numeric || char.IsControl(e.KeyChar) || char.IsDigit(e.KeyChar))
            {
                return;
            }
            var format = CultureInfo.CurrentCulture.NumberFormat;
            string key = e.KeyChar.ToString();
            bool sign = key == format.NegativeSign && _maskBox.SelectionStart == 0;
            bool separator = key == format.NumberDecimalSeparator && !_maskBox.Text.Contains(key) && AllowsDecimals(Properties.Mask.EditMask);
            e.Handled = !sign && !separator;
        }

        private static bool AllowsDecimals(string mask)
        {
            var match = Regex.Match(mask ?? string.Empty, @"^[nNfFcC](\d+)$");
            return match.Success ? match.Groups[1].Value != "0" : mask.Contains(".");
        }

        private void MaskBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && Properties.ValidateOnEnterKey)
            {
                var args = new CancelEventArgs();
                OnValidating(args);
                if (!args.Cancel)
                {
                    OnValidated(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Under a RegEx mask, text that does not match the whole expression is put back to the
        /// last text that did.
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            // This stub checks a RegEx mask only when the edit validates and then puts the text
            // back; DevExpress's RegEx mask already refuses, as they are typed, characters that
            // cannot lead to a match.
            if (!MatchesMask(Text))
            {
                EditValue = _lastValidText;
            }
            base.OnValidating(e);
        }

        private bool MatchesMask(string text)
        {
            var mask = Properties.Mask;
            return mask.MaskType != MaskType.RegEx || mask.EditMask.Length == 0 || text.Length == 0
                   || Regex.IsMatch(text, "^(?:" + mask.EditMask + ")$");
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            if (Properties != null && Properties.AutoHeight && !_maskBox.Multiline)
            {
                height = _maskBox.PreferredHeight;
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }
    }

    public class ButtonEdit : TextEdit
    {
        private readonly ToolTip _toolTip = new ToolTip();

        public event ButtonPressedEventHandler ButtonClick;

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            UpdateButtons();
        }

        /// <summary>
        /// Lays a flat WinForms button for each visible editor button on its side of the text.
        /// </summary>
        private void UpdateButtons()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
            {
                if (Controls[i] is Button old)
                {
                    Controls.RemoveAt(i);
                    old.Dispose();
                }
            }
            foreach (var editorButton in Properties.Buttons)
            {
                if (!editorButton.Visible)
                {
                    continue;
                }
                var button = new Button
                {
                    Dock = editorButton.IsLeft ? DockStyle.Left : DockStyle.Right,
                    Width = editorButton.Width > 0 ? editorButton.Width : 20,
                    Image = editorButton.Image,
                    Enabled = editorButton.Enabled && !Properties.ReadOnly,
                    FlatStyle = FlatStyle.Flat,
                    TabStop = false,
                    Tag = editorButton,
                };
                button.FlatAppearance.BorderSize = 0;
                // Drawn by hand: Mono leaves out a button's text whose line doesn't fit inside its
                // margins, as on a 20-pixel edit.
                button.Paint += (sender, e) => TextRenderer.DrawText(e.Graphics, editorButton.DisplayText, Font, ((Control)sender).ClientRectangle,
                    ((Control)sender).Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                button.Click += (sender, e) => OnButtonClick((EditorButton)((Button)sender).Tag);
                if (!string.IsNullOrEmpty(editorButton.ToolTip))
                {
                    _toolTip.SetToolTip(button, editorButton.ToolTip);
                }
                Controls.Add(button);
            }
            // The text box is laid out last, so it fills what the buttons leave.
            MaskBox.BringToFront();
        }

        protected virtual void OnButtonClick(EditorButton button)
        {
            Properties.RaiseButtonClick(this, button);
            ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button));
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

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            MaskBox.Multiline = true;
            MaskBox.AcceptsReturn = true;
            MaskBox.WordWrap = true;
            MaskBox.ScrollBars = ScrollBars.Vertical;
        }

        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }
    }
}
