/*
 * NLog layout renderer for ${stack}. It prints the first caller frame outside logging code as
 * "File.cs(line): Class::Method". Starting at NLog's user frame, it skips frames from ILogger
 * implementations, layout renderers, LoggerExtensions and methods marked IgnoreStackFrame. It
 * renders empty text when the event has no stack trace or every frame is skipped.
 */
namespace OnvifLogging;

using Managed.Common.Logging;
using System.Diagnostics;
using System.IO;
using System.Linq;
using NLog;
using NLog.LayoutRenderers;
using NLog.Layouts;

[LayoutRenderer("stack")]
public class StackLayoutRenderer : LayoutRenderer
{
    protected override void Append(System.Text.StringBuilder builder, LogEventInfo logEvent)
    {
        builder.Append(FormatStackFrame(GetLowerStackFrame(logEvent.StackTrace, logEvent.UserStackFrameNumber)));
    }

    private static string FormatStackFrame(StackFrame frame)
    {
        if (frame == null)
            return "";

        var methodInfo = frame.GetMethod();
        var className = methodInfo.DeclaringType?.Name ?? "";

        // Without debug symbols the file name is null and the line is 0, which gives output such
        // as "(0): Device::SetStatus".
        return string.Format("{0}({1}): {2}::{3}",
            Path.GetFileName(frame.GetFileName()),
            frame.GetFileLineNumber(),
            className,
            methodInfo.Name);
    }

    private static StackFrame GetLowerStackFrame(StackTrace stackTrace, int start)
    {
        var frames = stackTrace?.GetFrames();
        if (frames == null)
            return null;

        for (var i = start; i < frames.Length; i++)
        {
            var stackFrame = frames[i];
            var methodInfo = stackFrame.GetMethod();
            var type = methodInfo.DeclaringType;
            // DeclaringType can be null; IsAssignableFrom(null) is false, so such frames are kept
            // unless marked with the attribute.
            if (typeof(ILogger).IsAssignableFrom(type) ||
                typeof(LayoutRenderer).IsAssignableFrom(type) ||
                typeof(LoggerExtensions).IsAssignableFrom(type) ||
                methodInfo.GetCustomAttributes(typeof(IgnoreStackFrameAttribute), false).Length > 0)
            {
                continue;
            }

            return stackFrame;
        }

        return null;
    }
}
