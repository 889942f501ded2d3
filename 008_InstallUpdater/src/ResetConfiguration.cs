using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Install.Updater;

/// <summary>
/// The ResetConfiguration task: gives the updater copy in the work directory (the Directory
/// option) this updater's configuration file again, as the upgrade does for a downloaded updater.
/// </summary>
internal sealed class ResetConfiguration
{
    private readonly Dictionary<ArgumentType, string> _arguments;

    internal ResetConfiguration(Dictionary<ArgumentType, string> arguments)
    {
        _arguments = arguments ?? throw new ArgumentNullException(nameof(arguments));
    }

    internal int Process()
    {
        if (_arguments.TryGetValue(ArgumentType.Directory, out var directory) == false || string.IsNullOrWhiteSpace(directory))
            throw new ArgumentNullException(nameof(ArgumentType.Directory));

        var path = Path.Combine(directory, Path.GetFileName(Assembly.GetEntryAssembly()!.Location));
        if (File.Exists(path) == false)
            throw new FileNotFoundException("No updater in the work directory.", path);

        Helpers.ExtractConfig(path);
        Helpers.Log("Configuration reset for " + path);
        return 0;
    }
}
