using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The program's way of filling lookups: a list of lookup entries (records with a Key, the
    /// stored value, and a Text, the shown one), bound so that the lookup follows the list's
    /// changes, with a drop-down as tall as the list up to a limit.
    /// </summary>
    public static class LookupHelpers
    {
        /// <summary>
        /// The member names of a lookup entry.
        /// </summary>
        public const string KeyMember = "Key";
        public const string TextMember = "Text";

        /// <summary>
        /// The program's lookups offer only their list: nothing shown for no value, and Delete
        /// does not clear the value.
        /// </summary>
        public static void DefaultUi(this RepositoryItemLookUpEdit properties)
        {
            properties.NullText = string.Empty;
            properties.AllowNullInput = DefaultBoolean.False;
        }

        /// <summary>
        /// The lookup shows the entries' Text and stores their Key.
        /// </summary>
        public static void FormatForLookupEntry(this RepositoryItemLookUpEdit properties)
        {
            properties.DisplayMember = TextMember;
            properties.ValueMember = KeyMember;
        }

        /// <summary>
        /// Binds the list to the lookup through the lookup's manager (a program lookup's own, else
        /// a new one) and returns the manager.
        /// </summary>
        public static RepositoryItemLookUpEditManager BindLookupEditSource(this RepositoryItemLookUpEdit properties, IEnumerable source)
        {
            var manager = properties is GarvanexRepositoryItemLookUpEdit own
                ? own.RepositoryItemLookUpEditManager
                : new RepositoryItemLookUpEditManager(properties);
            return manager.BindLookupEditSource(source);
        }

        /// <summary>
        /// Makes the drop-down as tall as the list, at most maxRows rows, now and whenever a
        /// bound list changes.
        /// </summary>
        public static void UpdateRowCount(this RepositoryItemLookUpEdit properties, int maxRows)
        {
            var rows = RowCounts.GetValue(properties, p =>
            {
                var updater = new RowCountUpdater(p);
                p.PropertiesChanged += (sender, e) => updater.Update();
                return updater;
            });
            rows.MaxRows = maxRows;
            rows.Update();
        }

        private static readonly ConditionalWeakTable<RepositoryItemLookUpEdit, RowCountUpdater> RowCounts = new ConditionalWeakTable<RepositoryItemLookUpEdit, RowCountUpdater>();

        private static int CountOf(object dataSource)
        {
            var list = ListBindingHelper.GetList(dataSource);
            if (list is ICollection collection)
            {
                return collection.Count;
            }
            int count = 0;
            if (list is IEnumerable enumerable)
            {
                foreach (var item in enumerable)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Sets the drop-down rows of one lookup from its list's size.
        /// </summary>
        private sealed class RowCountUpdater
        {
            private readonly RepositoryItemLookUpEdit _properties;

            public RowCountUpdater(RepositoryItemLookUpEdit properties)
            {
                _properties = properties;
            }

            public int MaxRows { get; set; }

            public void Update()
            {
                _properties.DropDownRows = Math.Max(1, Math.Min(MaxRows, CountOf(_properties.DataSource)));
            }
        }

        /// <summary>
        /// Keeps a lookup's list bound: the lookup is refilled whenever a bound IBindingList
        /// changes. On a program lookup it also sets what an empty value and a value missing
        /// from the list show.
        /// </summary>
        public class RepositoryItemLookUpEditManager
        {
            private readonly RepositoryItemLookUpEdit _properties;
            private IBindingList _boundList;
            private string _notInListText;
            private Func<object, string> _getNotInListText;

            public RepositoryItemLookUpEditManager(RepositoryItemLookUpEdit properties)
            {
                _properties = properties;
                if (properties is GarvanexRepositoryItemLookUpEdit own)
                {
                    own.NotInList += Properties_NotInList;
                }
            }

            /// <summary>
            /// Asks for the text of a value missing from the list when neither a text nor a
            /// function was given to HandleNotInList; without a handler the value's own text is
            /// shown.
            /// </summary>
            public event EventHandler<NotInListEventArgs> NotInList;

            /// <summary>
            /// Shows the list in the lookup; null empties it.
            /// </summary>
            public RepositoryItemLookUpEditManager BindLookupEditSource(IEnumerable source)
            {
                if (_boundList != null)
                {
                    _boundList.ListChanged -= BoundList_ListChanged;
                }
                _boundList = source as IBindingList;
                if (_boundList != null)
                {
                    _boundList.ListChanged += BoundList_ListChanged;
                }
                if (_properties.ValueMember.Length == 0 && typeof(ILookupEntry).IsAssignableFrom(ListBindingHelper.GetListItemType(source)))
                {
                    // A list of lookup entries shows their Text and stores their Key.
                    _properties.FormatForLookupEntry();
                }
                _properties.DataSource = null;
                _properties.DataSource = source;
                return this;
            }

            /// <summary>
            /// An empty value (null or emptyValue) shows emptyText.
            /// </summary>
            public RepositoryItemLookUpEditManager HandleEmpty(object emptyValue = null, string emptyText = "")
            {
                var own = Own();
                own.EmptyValue = emptyValue;
                own.EmptyText = emptyText;
                own.HandleEmptyText = true;
                return this;
            }

            /// <summary>
            /// A value missing from the list shows the text (the given object's text); with none
            /// the NotInList handlers give it.
            /// </summary>
            public RepositoryItemLookUpEditManager HandleNotInList(object text = null)
            {
                _notInListText = text?.ToString();
                _getNotInListText = null;
                return Refresh();
            }

            /// <summary>
            /// A value missing from the list shows what the function gives for it; with a null
            /// function the NotInList handlers give it.
            /// </summary>
            public RepositoryItemLookUpEditManager HandleNotInList(Func<object, string> getText)
            {
                _notInListText = null;
                _getNotInListText = getText;
                return Refresh();
            }

            /// <summary>
            /// Lets go of the bound list and of the lookup's events.
            /// </summary>
            public void Unsubscribe()
            {
                if (_boundList != null)
                {
                    _boundList.ListChanged -= BoundList_ListChanged;
                    _boundList = null;
                }
                if (_properties is GarvanexRepositoryItemLookUpEdit own)
                {
                    own.NotInList -= Properties_NotInList;
                }
            }

            private GarvanexRepositoryItemLookUpEdit Own()
            {
                return _properties as GarvanexRepositoryItemLookUpEdit
                       ?? throw new InvalidOperationException("Only a program lookup (GarvanexRepositoryItemLookUpEdit) handles empty values and values missing from its list.");
            }

            /// <summary>
            /// Turns the handling on and has the lookup show its value's text again.
            /// </summary>
            private RepositoryItemLookUpEditManager Refresh()
            {
                var own = Own();
                if (own.HandleNotInList)
                {
                    own.HandleNotInList = false;
                }
                own.HandleNotInList = true;
                return this;
            }

            private void Properties_NotInList(object sender, NotInListEventArgs e)
            {
                if (_getNotInListText != null)
                {
                    e.DisplayText = _getNotInListText(e.Value);
                }
                else if (_notInListText != null)
                {
                    e.DisplayText = _notInListText;
                }
                else
                {
                    NotInList?.Invoke(this, e);
                }
            }

            private void BoundList_ListChanged(object sender, ListChangedEventArgs e)
            {
                var source = _properties.DataSource;
                _properties.DataSource = null;
                _properties.DataSource = source;
            }

            /// <summary>
            /// The value a lookup holds that is not in its list, and the text to show for it.
            /// </summary>
            public class NotInListEventArgs : EventArgs
            {
                public NotInListEventArgs(object value)
                {
                    Value = value;
                    DisplayText = value?.ToString();
                }

                public object Value { get; }

                public string DisplayText { get; set; }
            }
        }
    }
}
