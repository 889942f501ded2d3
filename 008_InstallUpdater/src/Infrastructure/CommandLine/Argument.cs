using System.Collections.Generic;

namespace Garvanex.Infrastructure.CommandLine;

/// <summary>
/// One command-line option <c>-Type</c> with its value, if it has one.
/// </summary>
public class Argument<T>
    where T : struct
{
    public Argument(T type)
    {
        Type = type;
    }

    /// <param name="type">The option.</param>
    /// <param name="text">The token the option was read from (its spelling is not kept).</param>
    public Argument(T type, string text)
        : this(type)
    {
    }

    public T Type { get; }

    public string Value { get; set; }

    /// <summary>
    /// The tokens that give this option back on a command line: the option, then its value when it
    /// has one.
    /// </summary>
    public IEnumerable<string> ToArguments()
    {
        yield return ArgumentParser<T>.Prefix + Type;
        if (Value != null)
            yield return Value;
    }
}
