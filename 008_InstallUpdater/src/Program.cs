/*
 * Entry point of an updater executable that runs one maintenance task and returns its result as
 * the process exit code. It first points logging at the directory given on the command line, then
 * logs its own path, file version and command line. It parses the switches into a dictionary and
 * either prints the version or runs the task while holding a machine-wide named mutex. The task
 * defaults to Upgrade, and any exception is logged with its HResult returned as the exit code.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using Garvanex.Infrastructure.CommandLine;
using Garvanex.Infrastructure.Utililities;

namespace Install.Updater;

public class Program
{
    #region Fields

    private static readonly ArgumentParser<ArgumentType> ArgumentParser = new ArgumentParser<ArgumentType>();

    #endregion

    #region Methods

    [STAThread]
    private static int Main(string[] args)
    {
        // Runs before the try block so that even the startup log lines go to the requested
        // directory.
        SetLogDir(args);

        int result;
        try
        {
            Helpers.Log("Starting updater");
            Helpers.Log($"\t{Assembly.GetEntryAssembly()?.Location}");
            Helpers.Log($"\t{GetFileVersionInfo().FileVersion}");
            Helpers.Log($"{Environment.CommandLine}");

            AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

            // ToDictionary throws if a switch type is repeated, and the outer catch turns that
            // into the exit code.
            var arguments = ParseArguments(args).ToDictionary(x => x.Type, x => x.Value);

            if (arguments.ContainsKey(ArgumentType.Version))
            {
                DisplayVersion();
                return 0;
            }

            // The Global\ prefix makes the mutex visible across sessions, so only one updater
            // process at a time gets past the wait.
            using var mutex = new Mutex(false, GetMutexId());
            var hasHandle = false;
            try
            {
                try
                {
                    // A second instance waits up to 5000 ms, then fails with the HResult of a
                    // TimeoutException.
                    hasHandle = mutex.WaitOne(5000);
                }
                catch (AbandonedMutexException)
                {
                    // If a previous holder exited without releasing the mutex, ownership passes to
                    // this process, so a crashed run does not block later ones.
                    hasHandle = true;
                }

                if (hasHandle == false)
                    throw new TimeoutException();

                result = Process(arguments);
            }
            finally
            {
                // Releasing a mutex this process does not own would throw, so release only after a
                // successful wait.
                if (hasHandle)
                    mutex.ReleaseMutex();
            }
        }
#pragma warning disable CA1031
        catch (Exception e)
#pragma warning restore CA1031
        {
            Console.WriteLine(e.HResult);
            Helpers.Log($"Exception {e.HResult:X} {e.Message}");
            Helpers.Log($"Exception {e}");

            result = e.HResult;
        }

        Helpers.Log($"Exiting with {result}");
        return result;
    }

    private static string GetMutexId()
    {
        // The mutex name comes from the assembly's GuidAttribute, so every copy of this assembly
        // contends for the same lock. A missing attribute throws here, inside Main's try.
        var id = ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value;
        return @"Global\{" + id + @"}";
    }

    private static int Process(Dictionary<ArgumentType, string> arguments)
    {
        var type = TaskType.Upgrade;
        // Parsing is case-insensitive, and an unknown task name throws, which ends up as the exit
        // code.
        if (arguments.TryGetValue(ArgumentType.Task, out var value))
            type = (TaskType)Enum.Parse(typeof(TaskType), value, true);

        return type switch
        {
            TaskType.Upgrade => ProcessUpgrade(arguments),
            TaskType.ResetConfiguration => ProcessResetConfiguration(arguments),
            _ => throw new Exception("Unsupported task type."),
        };
    }

    private static int ProcessUpgrade(Dictionary<ArgumentType, string> arguments)
    {
        // The using declaration disposes the upgrade after Process returns or throws.
        using var upgrade = new UpgradeSystem(arguments);
        return upgrade.Process();
    }

    private static int ProcessResetConfiguration(Dictionary<ArgumentType, string> arguments)
    {
        var resetConfiguration = new ResetConfiguration(arguments);
        return resetConfiguration.Process();
    }

    private static void SetLogDir(string[] args)
    {
        try
        {
            var arguments = ParseArguments(args).ToDictionary(x => x.Type, x => x.Value);

            // An empty directory value is treated the same as a missing one, so logging keeps its
            // default location.
            if (arguments.GetValueOrDefault(ArgumentType.Directory) is { } directory && string.IsNullOrEmpty(directory) == false)
                Helpers.SetLogDirectory(directory);
        }
#pragma warning disable CA1031
        catch { }
#pragma warning restore CA1031
    }

    private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
        Helpers.Log($"UnhandledException {(Exception)e.ExceptionObject}");
    }

    private static void DisplayVersion()
    {
        var info = GetFileVersionInfo();
        Console.WriteLine("{0} v{1}", info.OriginalFilename, info.FileVersion);
    }

    private static FileVersionInfo GetFileVersionInfo()
    {
        var selfPath = Assembly.GetExecutingAssembly().Location;
        return FileVersionInfo.GetVersionInfo(selfPath);
    }

    private static IList<Argument<ArgumentType>> ParseArguments(string[] args)
    {
        var arguments = new List<Argument<ArgumentType>>();

        // A recognised switch takes the next token as its value unless that token starts with "-".
        // In that case its value is null and the token is checked as a switch itself. For example,
        // with both switches recognised, ["-a", "x", "-b"] yields a = "x", then b = null.
        // Unrecognised tokens are skipped.
        for (var i = 0; i < args.Length; i++)
        {
            if (ArgumentParser.TryGetArgument(args[i], out var type))
            {
                var argument = new Argument<ArgumentType>(type, args[i]);

                // When no following token can be read, the switch is kept with a null value and
                // parsing stops.
                if (ArgumentParser.TryGetNextArgument(args, i, out var value) == false)
                {
                    argument.Value = null;
                    arguments.Add(argument);
                    break;
                }

                if (value.StartsWith("-"))
                {
                    argument.Value = null;
                }
                else
                {
                    // Skips the consumed value so that it is not tested as a switch on the next
                    // pass.
                    i++;
                    argument.Value = value;
                }

                arguments.Add(argument);
            }
        }

        return arguments;
    }

    #endregion
}
