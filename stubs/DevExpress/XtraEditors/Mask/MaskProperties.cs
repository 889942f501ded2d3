// Stand-in for the DevExpress input masks (DevExpress can't be had here): the settings a text edit
// checks its input against.
using System;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType
    {
        None,
        Numeric,
        RegEx,
        Regular,
        Simple,
        DateTime,
    }

    public enum AutoCompleteType
    {
        Default,
        None,
        Strong,
        Optimistic,
    }

    public class MaskProperties
    {
        private MaskType _maskType;
        private string _editMask = string.Empty;

        internal event EventHandler Changed;

        public MaskType MaskType
        {
            get { return _maskType; }
            set { _maskType = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        /// <summary>
        /// A regular expression for RegEx masks; for numeric masks a .NET format such as "n0" or "f2".
        /// </summary>
        public string EditMask
        {
            get { return _editMask; }
            set { _editMask = value ?? string.Empty; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public AutoCompleteType AutoComplete { get; set; }

        public bool ShowPlaceHolders { get; set; } = true;

        public bool UseMaskAsDisplayFormat { get; set; }
    }
}
