using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Lookup settings with the program's handling of empty values and of values missing from
    /// the list.
    /// </summary>
    public class GarvanexRepositoryItemLookUpEdit : RepositoryItemLookUpEdit
    {
        private bool _useChangedBackColor;
        private bool _handleEmptyText;
        private bool _handleNotInList;
        private string _emptyText = string.Empty;
        private object _emptyValue;
        private LookupHelpers.RepositoryItemLookUpEditManager _manager;

        /// <summary>
        /// Asks for the text of a value that is not in the list, while HandleNotInList is set;
        /// without a handler the value's own text is shown.
        /// </summary>
        public event EventHandler<LookupHelpers.RepositoryItemLookUpEditManager.NotInListEventArgs> NotInList;

        [DefaultValue(false)]
        public bool UseChangedBackColor
        {
            get { return _useChangedBackColor; }
            set { Set(ref _useChangedBackColor, value); }
        }

        /// <summary>
        /// Whether an empty value (null or EmptyValue) shows EmptyText, and clearing the edit
        /// gives EmptyValue.
        /// </summary>
        [DefaultValue(false)]
        public bool HandleEmptyText
        {
            get { return _handleEmptyText; }
            set { Set(ref _handleEmptyText, value); }
        }

        /// <summary>
        /// Whether a value missing from the list is kept and shown (see NotInList) rather than
        /// shown as its raw text.
        /// </summary>
        [DefaultValue(false)]
        public bool HandleNotInList
        {
            get { return _handleNotInList; }
            set { Set(ref _handleNotInList, value); }
        }

        public string EmptyText
        {
            get { return _emptyText; }
            set { Set(ref _emptyText, value ?? string.Empty); }
        }

        /// <summary>
        /// The value that stands for "nothing chosen" (for example an empty string).
        /// </summary>
        public object EmptyValue
        {
            get { return _emptyValue; }
            set { Set(ref _emptyValue, value); }
        }

        /// <summary>
        /// The manager that binds this lookup's list and answers for values missing from it.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public LookupHelpers.RepositoryItemLookUpEditManager RepositoryItemLookUpEditManager
        {
            get { return _manager ?? (_manager = new LookupHelpers.RepositoryItemLookUpEditManager(this)); }
        }

        public bool IsEmptyValue(object value)
        {
            return value == null || value == DBNull.Value || Equals(value, _emptyValue);
        }

        public override string GetDisplayText(object editValue)
        {
            if (_handleEmptyText && IsEmptyValue(editValue) && FindIndexByValue(editValue) < 0)
            {
                return _emptyText;
            }
            if (_handleNotInList && editValue != null && FindIndexByValue(editValue) < 0)
            {
                var e = new LookupHelpers.RepositoryItemLookUpEditManager.NotInListEventArgs(editValue);
                NotInList?.Invoke(this, e);
                return e.DisplayText ?? string.Empty;
            }
            return base.GetDisplayText(editValue);
        }
    }

    /// <summary>
    /// A lookup that takes the program's styles, can mark a changed value and handles empty
    /// values and values missing from its list (see its Properties).
    /// </summary>
    public class GarvanexLookupEdit : LookUpEdit
    {
        private readonly ChangedValueHighlight _highlight;

        public GarvanexLookupEdit()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
            _highlight = new ChangedValueHighlight(Properties.Appearance, () => Properties.UseChangedBackColor);
        }

        public new GarvanexRepositoryItemLookUpEdit Properties => (GarvanexRepositoryItemLookUpEdit)base.Properties;

        public GarvanexControlProperties GarvanexControlProperties { get; }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged
        {
            get { return _highlight.IsChanged; }
            set { _highlight.IsChanged = value; }
        }

        [DefaultValue(false)]
        public bool HandleEmptyText
        {
            get { return Properties.HandleEmptyText; }
            set { Properties.HandleEmptyText = value; }
        }

        [DefaultValue(false)]
        public bool HandleNotInList
        {
            get { return Properties.HandleNotInList; }
            set { Properties.HandleNotInList = value; }
        }

        public string EmptyText
        {
            get { return Properties.EmptyText; }
            set { Properties.EmptyText = value; }
        }

        public object EmptyValue
        {
            get { return Properties.EmptyValue; }
            set { Properties.EmptyValue = value; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new GarvanexRepositoryItemLookUpEdit();
        }

        /// <summary>
        /// With HandleEmptyText, a cleared value becomes EmptyValue.
        /// </summary>
        protected override void OnEditValueChanged()
        {
            if (Properties.HandleEmptyText && EditValue == null && Properties.EmptyValue != null)
            {
                EditValue = Properties.EmptyValue;
                return;
            }
            base.OnEditValueChanged();
        }
    }
}
