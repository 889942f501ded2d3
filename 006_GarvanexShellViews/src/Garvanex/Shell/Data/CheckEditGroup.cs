/*
 * Keeps a set of DevExpress check edits and a value in step, one direction each way: a user check
 * sets Value, and a Value change rewrites every edit's Checked state. _isUpdating breaks the loop
 * between the two. PropertyChanged fires only when Value really changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Data
{
    /// <summary>
    /// Check edits that act as one group of radio options, each standing for a value: checking one
    /// unchecks the others and sets Value; setting Value checks the edit that stands for it (none
    /// when no edit does).
    /// </summary>
    public class CheckEditGroup<T> : IEnumerable<KeyValuePair<CheckEdit, T>>, INotifyPropertyChanged
    {
        private readonly List<KeyValuePair<CheckEdit, T>> _items = new List<KeyValuePair<CheckEdit, T>>();
        private T _value;
        private bool _isUpdating;

        public event PropertyChangedEventHandler PropertyChanged;

        public T Value
        {
            get { return _value; }
            set
            {
                // Equal values return early, so no event is raised and the checks are not
                // rewritten.
                if (EqualityComparer<T>.Default.Equals(_value, value))
                {
                    return;
                }

                _value = value;
                UpdateChecks();
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public void Add(CheckEdit checkEdit, T value)
        {
            _items.Add(new KeyValuePair<CheckEdit, T>(checkEdit, value));
            checkEdit.CheckedChanged += OnCheckedChanged;
            // The new edit is synced at once, so it shows checked if its value equals the current
            // Value, which is default(T) before any is set.
            UpdateChecks();
        }

        public IEnumerator<KeyValuePair<CheckEdit, T>> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        private void OnCheckedChanged(object sender, EventArgs e)
        {
            var checkEdit = (CheckEdit)sender;
            // Changes made by UpdateChecks are ignored, and so is any uncheck: unchecking the
            // selected edit leaves Value as it was.
            if (_isUpdating || !checkEdit.Checked)
            {
                return;
            }

            // Finds the sender by reference; if two edits share a value, both end up checked.
            Value = _items.Find(x => ReferenceEquals(x.Key, checkEdit)).Value;
        }

        private void UpdateChecks()
        {
            // The finally block clears the flag even if a CheckedChanged handler throws.
            _isUpdating = true;
            try
            {
                foreach (var item in _items)
                {
                    item.Key.Checked = EqualityComparer<T>.Default.Equals(item.Value, _value);
                }
            }
            finally
            {
                _isUpdating = false;
            }
        }
    }
}
