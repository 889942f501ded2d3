using System;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Extensions
{
    public static class DictionaryExtensions
    {
        /// <summary>
        /// Returns the value under the key, first adding the one the factory makes for it when the
        /// key is missing.
        /// </summary>
        public static TValue GetOrAdd<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> valueFactory)
        {
            if (!dictionary.TryGetValue(key, out var value))
            {
                value = valueFactory(key);
                dictionary.Add(key, value);
            }
            return value;
        }
    }
}
