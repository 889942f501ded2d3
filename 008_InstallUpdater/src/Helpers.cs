using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Garvanex.Infrastructure.CommandLine;

namespace Install.Updater;

internal static class Helpers
{
    private const string LogFileName = "Install.Updater.log";
    private static readonly object LogSync = new();
    private static string _logDirectory = Path.GetTempPath();

    /// <summary>
    /// The log goes to the work directory once it is known, to the temp directory before.
    /// </summary>
    public static void SetLogDirectory(string directory)
    {
        _logDirectory = directory;
    }

    /// <summary>
    /// Appends one time-stamped line to the log; a log that can't be written loses the line.
    /// </summary>
    public static void Log(string text)
    {
        try
        {
            lock (LogSync)
            {
                File.AppendAllText(Path.Combine(_logDirectory, LogFileName), $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {text}{Environment.NewLine}");
            }
        }
        catch (Exception)
        {
        }
    }

    public static string ReadLineWithTimeout(TimeSpan timeout)
    {
        var read = Task.Run(Console.ReadLine);
        if (read.Wait(timeout) == false)
            throw new TimeoutException("No data on stdin.");

        return read.Result;
    }

    /// <summary>
    /// Splits a legacy Url into the service path and the ticket id, its last path segment.
    /// </summary>
    public static bool TryParseLegacyUri(string url, out string service, out string ticketId)
    {
        service = null;
        ticketId = null;
        if (Uri.TryCreate(url, UriKind.RelativeOrAbsolute, out var uri) == false)
            return false;

        var path = (uri.IsAbsoluteUri ? uri.AbsolutePath : url.Split('?')[0]).TrimEnd('/');
        var index = path.LastIndexOf('/');
        if (index <= 0 || index == path.Length - 1)
            return false;

        service = path.Substring(0, index);
        ticketId = path.Substring(index + 1);
        return true;
    }

    /// <summary>
    /// Restarts the machine now (Windows only).
    /// </summary>
    public static void RebootServer()
    {
        Log("Reboot");
        Process.Start(new ProcessStartInfo("shutdown", "/r /t 0") { UseShellExecute = false, CreateNoWindow = true });
    }

    /// <summary>
    /// Starts the updater at <paramref name="path"/> with the options given and does not wait.
    /// </summary>
    public static void SpawnNewInstance(string path, Dictionary<ArgumentType, string> arguments)
    {
        var commandLine = string.Join(" ", arguments
            .SelectMany(x => new Argument<ArgumentType>(x.Key) { Value = x.Value }.ToArguments())
            .Select(CommandLineHelpers.EncodeParameterArgument));
        Log("Spawn " + path + " " + commandLine);
        Process.Start(new ProcessStartInfo(path, commandLine) { UseShellExecute = false });
    }

    /// <summary>
    /// Gives the updater at <paramref name="path"/> this updater's configuration file (its binding
    /// redirects), which a downloaded executable lacks.
    /// </summary>
    public static void ExtractConfig(string path)
    {
        var configuration = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
        var target = path + ".config";
        if (File.Exists(configuration) && string.Equals(Path.GetFullPath(configuration), Path.GetFullPath(target), StringComparison.OrdinalIgnoreCase) == false)
            File.Copy(configuration, target, true);
    }
}
