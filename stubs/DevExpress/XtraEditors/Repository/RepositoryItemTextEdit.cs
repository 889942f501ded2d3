// Stand-in for the DevExpress text-based repository items (DevExpress can't be had here): settings
// of text, button, memo, spin, date, font, colour and time-span edits.
using System;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int _maxLength;
        private string _nullValuePrompt = string.Empty;
        private bool _useSystemPasswordChar;

        public RepositoryItemTextEdit()
        {
            Mask.Changed += (sender, e) => OnPropertiesChanged();
        }

        public MaskProperties Mask { get; } = new MaskProperties();

        public int MaxLength
        {
            get { return _maxLength; }
            set { Set(ref _maxLength, value); }
        }

        /// <summary>
        /// Grey text shown while the edit is empty.
        /// </summary>
        public string NullValuePrompt
        {
            get { return _nullValuePrompt; }
            set { Set(ref _nullValuePrompt, value ?? string.Empty); }
        }

        public bool NullValuePromptShowForEmptyValue { get; set; }

        public bool ShowNullValuePromptWhenFocused { get; set; }

        public bool UseReadOnlyAppearance { get; set; } = true;

        public bool UseSystemPasswordChar
        {
            get { return _useSystemPasswordChar; }
            set { Set(ref _useSystemPasswordChar, value); }
        }

        /// <summary>
        /// Enter validates the value (raises Validating) without leaving the edit.
        /// </summary>
        public bool ValidateOnEnterKey { get; set; }

        /// <summary>
        /// Whether a value picked in a popup is taken at once rather than when the popup closes.
        /// The stand-in's edits take a picked value at once either way.
        /// </summary>
        public bool IsInstantUpdate { get; set; } = true;
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        public RepositoryItemButtonEdit()
        {
            Buttons.Changed += (sender, e) => OnPropertiesChanged();
        }

        public event ButtonPressedEventHandler ButtonClick;

        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        internal void RaiseButtonClick(object sender, EditorButton button)
        {
            ButtonClick?.Invoke(sender, new ButtonPressedEventArgs(button));
        }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal _increment = 1;
        private decimal _minValue;
        private decimal _maxValue;

        public decimal Increment
        {
            get { return _increment; }
            set { Set(ref _increment, value); }
        }

        /// <summary>
        /// With MinValue and MaxValue both 0 the value is not limited.
        /// </summary>
        public decimal MinValue
        {
            get { return _minValue; }
            set { Set(ref _minValue, value); }
        }

        public decimal MaxValue
        {
            get { return _maxValue; }
            set { Set(ref _maxValue, value); }
        }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemFontEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>
    /// Settings of a colour edit; the colour's text is its name, or its RGB parts.
    /// </summary>
    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public override string GetDisplayText(object editValue)
        {
            if (editValue is Color color)
            {
                return color.IsEmpty ? string.Empty
                    : color.IsNamedColor ? color.Name
                    : color.A == 255 ? $"{color.R}, {color.G}, {color.B}" : $"{color.A}, {color.R}, {color.G}, {color.B}";
            }
            return base.GetDisplayText(editValue);
        }
    }

    /// <summary>
    /// Settings of a time-span edit: whether days can be entered (else hours go past 24) and the
    /// largest number of days (0 for no limit).
    /// </summary>
    public class RepositoryItemTimeSpanEdit : RepositoryItemButtonEdit
    {
        private bool _allowEditDays = true;
        private int _maxDays;

        public bool AllowEditDays
        {
            get { return _allowEditDays; }
            set { Set(ref _allowEditDays, value); }
        }

        public int MaxDays
        {
            get { return _maxDays; }
            set { Set(ref _maxDays, value); }
        }

        /// <summary>
        /// Whether typed text becomes the value as soon as it reads as a time span, rather than
        /// when the edit is left.
        /// </summary>
        public bool ValidateImmediately { get; set; }

        /// <summary>
        /// "d.hh:mm:ss" (days only when there are any), or "h:mm:ss" with the hours running past
        /// 24 while AllowEditDays is off.
        /// </summary>
        public override string GetDisplayText(object editValue)
        {
            if (!(editValue is TimeSpan span))
            {
                return base.GetDisplayText(editValue);
            }
            string sign = span < TimeSpan.Zero ? "-" : string.Empty;
            span = span.Duration();
            if (!_allowEditDays)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}{1}:{2:00}:{3:00}", sign, (long)span.TotalHours, span.Minutes, span.Seconds);
            }
            return sign + span.ToString(span.Days > 0 ? @"d\.hh\:mm\:ss" : @"hh\:mm\:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads "[d.]h:mm[:ss]" (hours past 24 allowed), or a plain number of minutes; the result
        /// is kept within 0 and MaxDays days.
        /// </summary>
        public bool TryParse(string text, out TimeSpan value)
        {
            value = TimeSpan.Zero;
            var match = Regex.Match(text?.Trim() ?? string.Empty, @"^(?:(\d+)\.)?(\d+)(?::(\d{1,2}))?(?::(\d{1,2}))?$");
            if (!match.Success)
            {
                return false;
            }
            int days = match.Groups[1].Success ? int.Parse(match.Groups[1].Value, CultureInfo.InvariantCulture) : 0;
            long first = long.Parse(match.Groups[2].Value, CultureInfo.InvariantCulture);
            if (days > 0 && !_allowEditDays)
            {
                return false;
            }
            if (!match.Groups[3].Success)
            {
                value = TimeSpan.FromMinutes(first);
            }
            else
            {
                int minutes = int.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
                int seconds = match.Groups[4].Success ? int.Parse(match.Groups[4].Value, CultureInfo.InvariantCulture) : 0;
                if (minutes > 59 || seconds > 59)
                {
                    return false;
                }
                value = new TimeSpan(days, 0, minutes, seconds) + TimeSpan.FromHours(first);
            }
            if (_maxDays > 0 && value > TimeSpan.FromDays(_maxDays))
            {
                value = TimeSpan.FromDays(_maxDays);
            }
            return true;
        }
    }
}
