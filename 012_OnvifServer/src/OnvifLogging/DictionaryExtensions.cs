/*
 * Dictionary helpers that fetch an entry or create and store it, or read an entry with a default
 * fallback.
 */
using System;
using System.Collections.Generic;

namespace OnvifLogging;

internal static class DictionaryExtensions
{
    public static TValue GetOrCreate<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key, Func<TValue> create)
    {
        if (dictionary.TryGetValue(key, out var value))
        {
            return value;
        }

        // The factory runs only when the key is missing, and its result is stored before being
        // returned.
        value = create();
        dictionary[key] = value;

        return value;
    }

    public static TValue GetValueOrDefault<TKey, TValue>(this IDictionary<TKey, TValue> dictionary, TKey key)
    {
        // A missing key yields default(TValue), such as 0 for int or null for a reference type.
        return dictionary.TryGetValue(key, out var value) ? value : default;
    }
}
