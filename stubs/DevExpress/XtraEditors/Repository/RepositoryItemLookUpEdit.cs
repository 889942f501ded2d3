// Stand-in for the DevExpress lookup repository items (DevExpress can't be had here): the list a
// lookup edit offers and the fields it shows and stores.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;
        private string _displayMember = string.Empty;
        private string _valueMember = string.Empty;
        private int _dropDownRows = 7;

        /// <summary>
        /// The list of records: an IList, an IListSource or any IEnumerable.
        /// </summary>
        public object DataSource
        {
            get { return _dataSource; }
            set { Set(ref _dataSource, value); }
        }

        /// <summary>
        /// The record field shown as text; empty shows the record itself.
        /// </summary>
        public string DisplayMember
        {
            get { return _displayMember; }
            set { Set(ref _displayMember, value ?? string.Empty); }
        }

        /// <summary>
        /// The record field stored as EditValue; empty stores the record itself.
        /// </summary>
        public string ValueMember
        {
            get { return _valueMember; }
            set { Set(ref _valueMember, value ?? string.Empty); }
        }

        /// <summary>
        /// Whether Ctrl+Delete (and Delete) clears the value to null; Default allows it.
        /// </summary>
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;

        /// <summary>
        /// How many rows the drop-down shows before it scrolls.
        /// </summary>
        public int DropDownRows
        {
            get { return _dropDownRows; }
            set { Set(ref _dropDownRows, Math.Max(1, value)); }
        }

        public override string GetDisplayText(object editValue)
        {
            // A value missing from the list shows no text (null shows NullText).
            int index = FindIndexByValue(editValue);
            if (index < 0)
            {
                return editValue == null || editValue == DBNull.Value ? base.GetDisplayText(editValue) : string.Empty;
            }
            return GetDisplayText(GetRecords()[index], true);
        }

        internal IList GetRecords()
        {
            var list = ListBindingHelper.GetList(_dataSource);
            if (list is IList records)
            {
                return records;
            }
            var copy = new List<object>();
            if (list is IEnumerable enumerable)
            {
                foreach (var record in enumerable)
                {
                    copy.Add(record);
                }
            }
            return copy;
        }

        internal object GetValue(object record)
        {
            return GetField(record, _valueMember);
        }

        internal string GetDisplayText(object record, bool formatted)
        {
            var value = GetField(record, _displayMember);
            return formatted ? DisplayFormat.GetDisplayText(value) : Convert.ToString(value);
        }

        /// <summary>
        /// The index of the record whose value is the given one, or -1.
        /// </summary>
        public int FindIndexByValue(object value)
        {
            if (value == null)
            {
                return -1;
            }
            var records = GetRecords();
            for (int i = 0; i < records.Count; i++)
            {
                if (Equals(GetValue(records[i]), value))
                {
                    return i;
                }
            }
            return -1;
        }

        private static object GetField(object record, string member)
        {
            if (record == null || string.IsNullOrEmpty(member))
            {
                return record;
            }
            return TypeDescriptor.GetProperties(record).Find(member, true)?.GetValue(record);
        }
    }

    /// <summary>
    /// A lookup whose popup shows the records in a grid view.
    /// </summary>
    public class RepositoryItemGridLookUpEdit : RepositoryItemLookUpEdit
    {
        public GridView View { get; } = new GridView();
    }
}
