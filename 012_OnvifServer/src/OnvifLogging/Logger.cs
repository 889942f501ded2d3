/*
 * Holds the static NLog setup. On first use it registers the custom "stack" renderer and
 * "resource" target, then builds a configuration with two rules: an async rolling file target
 * gated by LogLevel, and the in-memory per-resource target gated by MemoryLogLevel. The settings
 * are plain static properties, and changes take effect only after RefreshConfiguration rebuilds
 * the configuration. The resource target instance is kept across rebuilds, so logs already
 * collected per resource survive, and StartLog and RemoveLog forward to it.
 */
using System;
using System.IO;
using System.Threading.Tasks;
namespace OnvifLogging;
using Ralsavel;
using NLog;
using NLog.Config;
using NLog.LayoutRenderers;
using NLog.Targets;
using NLog.Targets.Wrappers;

internal static class Logger
{
    static Logger()
    {
        // The layout text uses ${stack}, which is parsed when the configuration is built, so
        // registration comes first.
        LayoutRenderer.Register<StackLayoutRenderer>("stack");
        Target.Register<ResourceTarget>("resource");
        
        ConfigureLogger();
    }

    /// <summary>
    /// Assigns fixed values (Error, Info, 1 MB) and does not rebuild the configuration;
    /// RefreshConfiguration must follow for them to apply.
    /// </summary>
    public static void LoadSettingsFromRegistry()
    {
        LogLevel = LogLevel.Error;
        MemoryLogLevel = LogLevel.Info;
        MemoryLogSizeMBPerDatabase = 1;
    }

    public static void RefreshConfiguration()
    {
        ConfigureLogger();
    }

    /// <summary>
    /// Read into the ${var:LogPath} variable at each rebuild.
    /// </summary>
    public static string LogPath { get; set; } = Path.Combine(ProgramData.GetDirectory(), "Databases", "Databases.log");
    public static NLog.LogLevel LogLevel { get; set; } = NLog.LogLevel.Error;
    public static NLog.LogLevel MemoryLogLevel { get; set; } = NLog.LogLevel.Info;
    /// <summary>
    /// Becomes the byte cap of each resource log: 1 gives 1,048,576 bytes, 0.5 gives 524,288.
    /// </summary>
    public static double MemoryLogSizeMBPerDatabase { get; set; } = 1;

    /// <summary>
    /// Waits the given delay before releasing the resource's log, so its entries stay readable for
    /// that time.
    /// </summary>
    public static async Task RemoveLogAsync(int resourceId, TimeSpan timeOut)
    {
        await Task.Delay(timeOut);
        _resourceTarget?.RemoveLog(resourceId);
    }

    public static void RemoveLog(int resourceId)
    {
        _resourceTarget?.RemoveLog(resourceId);
    }

    public static void StartLog(int resourceId)
    {
        _resourceTarget?.StartLog(resourceId);
    }
    
    private static void ConfigureLogger()
    {
        var config = new LoggingConfiguration();

        // Tab-separated fields: date, process id, thread id, level, caller frame, ResourceId scope
        // property, nested scopes joined by "|", and message. On an exception it appends the
        // exception with its data, up to 10 inner levels, and up to 16 stack frames.
        const string FileLogLayout =
            "${longdate}" +
            "\t" +

            "${processid}" +
            "\t" +

            "${threadid}" +
            "\t" +

            "${level:uppercase=true}" +
            "\t" +

            "${stack}" +
            "\t" +

            "${scopeproperty:item=ResourceId}" +
            "\t" +

            "${scopenested:bottomFrames=-1:topFrames=-1:separator=|}" +
            "\t" +
            "${message}${onexception:$\r\n" +
            "\t" +
            "${exception:format=ToString,Data:maxInnerExceptionLevel=10:separator=\r\n\t:exceptionDataSeparator=\r\n\t}" +
            "${stacktrace:format=DetailedFlat:topFrames=16:skipFrames=0:separator=\r\n\t}}";

        // Rolls over at 16 MiB and keeps up to 10 archives; the file is reopened for each write.
        var fileTarget = new FileTarget("logfile")
        {
            FileName = "${var:LogPath}",
            Layout = FileLogLayout,
            MaxArchiveFiles = 10,
            EnableFileDelete = true,
            ArchiveAboveSize = 1024 * 1024 * 16,
            ArchiveNumbering = ArchiveNumberingMode.Rolling,
            KeepFileOpen = false
        };

        // Writes are queued and flushed in the background; Grow enlarges the queue when full
        // instead of dropping or blocking.
        var asyncWrapper = new AsyncTargetWrapper(fileTarget)
        {
            Name = "logfileAtw", OverflowAction = AsyncTargetWrapperOverflowAction.Grow
        };

        config.AddTarget(asyncWrapper);

        config.LoggingRules.Add(new LoggingRule("*", LogLevel, asyncWrapper));

        // Reusing the target keeps per-resource logs and their use counts across rebuilds; the
        // object initializer runs only when the target is first created.
        var resourceTarget = _resourceTarget ?? new ResourceTarget("resource")
        {
            Layout = FileLogLayout,
            IncludeScopeProperties = true,
            MaxSize = (int) (MemoryLogSizeMBPerDatabase * 1024 * 1024)
        };

        // Reapplied because a reused target keeps its old MaxSize; existing ResourceLog objects
        // keep the character limit they computed when created.
        resourceTarget.MaxSize = (int) (MemoryLogSizeMBPerDatabase * 1024 * 1024);
        config.AddTarget(resourceTarget);
        config.LoggingRules.Add(new LoggingRule("*", MemoryLogLevel, resourceTarget));
        _resourceTarget = resourceTarget;

        config.Variables["LogPath"] = LogPath;
        LogManager.Configuration = config;
    }

    private static ResourceTarget _resourceTarget;
}
