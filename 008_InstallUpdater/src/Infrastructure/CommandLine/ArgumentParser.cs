using System;

namespace Garvanex.Infrastructure.CommandLine;

/// <summary>
/// Reads the options of an enum <typeparamref name="T"/> from command-line tokens: an option is
/// <c>-</c> followed by a member's name, in any case.
/// </summary>
public class ArgumentParser<T>
    where T : struct
{
    public const string Prefix = "-";

    /// <summary>
    /// Whether <paramref name="text"/> names an option; other tokens (values, unknown options) are
    /// not.
    /// </summary>
    public bool TryGetArgument(string text, out T type)
    {
        type = default;
        if (text == null || text.Length <= Prefix.Length || text.StartsWith(Prefix, StringComparison.Ordinal) == false)
            return false;

        var name = text.Substring(Prefix.Length);
        // Enum.TryParse also accepts numbers; an option is a name only.
        if (char.IsLetter(name[0]) == false)
            return false;

        return Enum.TryParse(name, true, out type) && Enum.IsDefined(typeof(T), type);
    }

    /// <summary>
    /// The token after position <paramref name="index"/>, if there is one.
    /// </summary>
    public bool TryGetNextArgument(string[] args, int index, out string value)
    {
        if (index + 1 < args.Length)
        {
            value = args[index + 1];
            return true;
        }

        value = null;
        return false;
    }
}
