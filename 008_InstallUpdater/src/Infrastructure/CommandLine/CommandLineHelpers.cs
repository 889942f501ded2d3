using System.Text;

namespace Garvanex.Infrastructure.CommandLine;

public static class CommandLineHelpers
{
    /// <summary>
    /// Quotes one argument so that the Windows command-line parser gives it back unchanged: it is
    /// wrapped in quotes when empty or holding spaces or quotes, quotes are escaped, and the
    /// backslashes before a quote (or the closing quote) are doubled.
    /// </summary>
    public static string EncodeParameterArgument(string argument)
    {
        if (string.IsNullOrEmpty(argument))
            return "\"\"";
        if (argument.IndexOfAny(new[] { ' ', '\t', '\n', '\v', '"' }) < 0)
            return argument;

        var builder = new StringBuilder("\"");
        var backslashes = 0;
        foreach (var c in argument)
        {
            if (c == '\\')
            {
                backslashes++;
                continue;
            }

            builder.Append('\\', c == '"' ? backslashes * 2 + 1 : backslashes);
            backslashes = 0;
            builder.Append(c);
        }

        builder.Append('\\', backslashes * 2);
        return builder.Append('"').ToString();
    }
}
