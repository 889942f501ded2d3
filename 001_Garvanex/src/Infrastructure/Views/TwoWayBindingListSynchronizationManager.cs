using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Views
{
    /// <summary>
    /// Keeps two binding lists in step both ways: an item added, removed, replaced or moved in one
    /// list is added, removed, replaced or moved in the other at the same index, converted by the
    /// matching converter; a changed item has its counterpart's row refreshed. Start fills the
    /// second list from the first.
    /// </summary>
    public class TwoWayBindingListSynchronizationManager<TFirst, TSecond>
    {
        private readonly BindingList<TFirst> _first;
        private readonly BindingList<TSecond> _second;
        private readonly Func<TFirst, TSecond> _toSecond;
        private readonly Func<TSecond, TFirst> _toFirst;
        private bool _syncing;

        public TwoWayBindingListSynchronizationManager(
            BindingList<TFirst> first,
            BindingList<TSecond> second,
            Func<TFirst, TSecond> toSecond,
            Func<TSecond, TFirst> toFirst)
        {
            _first = first;
            _second = second;
            _toSecond = toSecond;
            _toFirst = toFirst;
        }

        /// <summary>
        /// Fills the second list with the first list's items, then follows the changes of both.
        /// </summary>
        public void Start()
        {
            Sync(_first, _second, _toSecond, _toFirst, new ListChangedEventArgs(ListChangedType.Reset, -1));
            _first.ListChanged += (sender, e) => Sync(_first, _second, _toSecond, _toFirst, e);
            _second.ListChanged += (sender, e) => Sync(_second, _first, _toFirst, _toSecond, e);
        }

        /// <summary>
        /// Applies a change of the source list to the target list; the target's own change
        /// events are not echoed back.
        /// </summary>
        private void Sync<TSource, TTarget>(
            BindingList<TSource> source,
            BindingList<TTarget> target,
            Func<TSource, TTarget> convert,
            Func<TTarget, TSource> convertBack,
            ListChangedEventArgs e)
        {
            if (_syncing)
            {
                return;
            }
            _syncing = true;
            try
            {
                switch (e.ListChangedType)
                {
                    case ListChangedType.ItemAdded:
                        target.Insert(e.NewIndex, convert(source[e.NewIndex]));
                        break;
                    case ListChangedType.ItemDeleted:
                        target.RemoveAt(e.NewIndex);
                        break;
                    case ListChangedType.ItemMoved:
                        var moved = target[e.OldIndex];
                        target.RemoveAt(e.OldIndex);
                        target.Insert(e.NewIndex, moved);
                        break;
                    case ListChangedType.ItemChanged:
                        if (IsCounterpart(source[e.NewIndex], target[e.NewIndex], convertBack))
                        {
                            target.ResetItem(e.NewIndex);
                        }
                        else
                        {
                            target[e.NewIndex] = convert(source[e.NewIndex]);
                        }
                        break;
                    case ListChangedType.Reset:
                        Rebuild(source, target, convert, convertBack);
                        break;
                }
            }
            finally
            {
                _syncing = false;
            }
        }

        /// <summary>
        /// Makes the target list hold a counterpart of each source item in order, keeping the
        /// target items that already stand for a source item.
        /// </summary>
        private static void Rebuild<TSource, TTarget>(
            BindingList<TSource> source,
            BindingList<TTarget> target,
            Func<TSource, TTarget> convert,
            Func<TTarget, TSource> convertBack)
        {
            var items = new TTarget[source.Count];
            for (int i = 0; i < source.Count; i++)
            {
                int found = -1;
                for (int j = 0; j < target.Count && found < 0; j++)
                {
                    if (IsCounterpart(source[i], target[j], convertBack))
                    {
                        found = j;
                    }
                }
                items[i] = found < 0 ? convert(source[i]) : target[found];
            }
            var raise = target.RaiseListChangedEvents;
            target.RaiseListChangedEvents = false;
            target.Clear();
            foreach (var item in items)
            {
                target.Add(item);
            }
            target.RaiseListChangedEvents = raise;
            target.ResetBindings();
        }

        private static bool IsCounterpart<TSource, TTarget>(TSource item, TTarget counterpart, Func<TTarget, TSource> convertBack)
        {
            return Equals(convertBack(counterpart), item);
        }
    }
}
