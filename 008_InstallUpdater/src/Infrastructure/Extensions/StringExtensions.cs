using System;

namespace Garvanex.Infrastructure.Extensions;

public static class StringExtensions
{
    /// <summary>
    /// Converts the text with <paramref name="parse"/>; with <c>?.</c> an absent text stays null.
    /// </summary>
    public static T Get<T>(this string text, Func<string, T> parse)
    {
        return parse(text);
    }
}
