using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Keeps a list of items made from the items of another list in step with it: after each
    /// change of the source the target holds one item per source item, in the source's order; an
    /// item already made for a source item is kept.
    /// </summary>
    public class BindingListSynchronizationManager<TSource, TTarget>
    {
        private readonly BindingList<TSource> _source;
        private readonly BindingList<TTarget> _target;
        private readonly Func<TSource, TTarget> _create;
        private readonly Dictionary<TSource, TTarget> _made = new Dictionary<TSource, TTarget>();

        public BindingListSynchronizationManager(BindingList<TSource> source, BindingList<TTarget> target, Func<TSource, TTarget> create)
        {
            _source = source;
            _target = target;
            _create = create;
        }

        /// <summary>
        /// Fills the target and follows the source from now on.
        /// </summary>
        public BindingListSynchronizationManager<TSource, TTarget> Start()
        {
            _source.ListChanged += Source_ListChanged;
            Synchronize();
            return this;
        }

        private void Source_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType != ListChangedType.ItemChanged)
            {
                Synchronize();
            }
        }

        private void Synchronize()
        {
            foreach (var gone in _made.Keys.Except(_source).ToList())
            {
                _made.Remove(gone);
            }

            using (Helpers.SuspendListChangedEvents(_target, true))
            {
                _target.Clear();
                foreach (var item in _source)
                {
                    if (!_made.TryGetValue(item, out var made))
                    {
                        _made[item] = made = _create(item);
                    }

                    _target.Add(made);
                }
            }
        }
    }
}
