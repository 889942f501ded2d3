using System;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Objects released together: Dispose disposes those added that are disposable, last added
    /// first, once.
    /// </summary>
    public class DisposableCollection : IDisposable
    {
        private readonly List<IDisposable> _items = new List<IDisposable>();

        /// <summary>
        /// Adds the object when it is disposable; anything else (or null) holds nothing to release.
        /// </summary>
        public void Add(object item)
        {
            if (item is IDisposable disposable)
            {
                _items.Add(disposable);
            }
        }

        public void Dispose()
        {
            for (int i = _items.Count - 1; i >= 0; i--)
            {
                _items[i].Dispose();
            }

            _items.Clear();
        }
    }
}
