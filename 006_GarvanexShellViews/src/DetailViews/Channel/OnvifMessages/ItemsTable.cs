using System;
using System.ComponentModel;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages
{
    /// <summary>
    /// The rows of a list and its current row. Removing the current row makes the list have
    /// none.
    /// </summary>
    public class ItemsTable<T> where T : class
    {
        private T _current;

        public ItemsTable()
        {
            Items.ListChanged += (sender, e) =>
            {
                if (_current != null && !Items.Contains(_current))
                {
                    Current = null;
                }
            };
        }

        public BindingList<T> Items { get; } = new BindingList<T>();

        public T Current
        {
            get { return _current; }
            set
            {
                if (ReferenceEquals(_current, value))
                {
                    return;
                }

                _current = value;
                CurrentChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler CurrentChanged;
    }
}
