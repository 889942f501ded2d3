using System;
using System.Collections.Generic;

namespace VMSManagedDevices
{
    internal static class DictionaryExtensions
    {
        /// <summary>
        /// Returns the value stored under the key, or stores and returns the one made from the key.
        /// Not atomic: callers share a dictionary only under their own lock.
        /// </summary>
        public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TKey, TValue> create)
        {
            if (dictionary.TryGetValue(key, out var value))
            {
                return value;
            }

            value = create(key);
            dictionary[key] = value;

            return value;
        }
    }
}
