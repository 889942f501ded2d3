// Stand-in for the DevExpress text-based repository items (DevExpress can't be had here): settings
// of text, button, memo, spin, date and font edits.
using System;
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
}
