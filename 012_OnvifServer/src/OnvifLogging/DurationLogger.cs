/*
 * Times a span of work and logs the elapsed time once, when disposed, at a fixed level through an
 * NLog logger. A caller may supply its own message formatter and stopwatch; otherwise the text is
 * "Elapsed " plus the TimeSpan, and timing starts at construction.
 */
using System;
using System.Diagnostics;
using Managed.Common.Logging;

namespace OnvifLogging
{
    public class DurationLogger : IDisposable
    {
        public DurationLogger(NLog.ILogger logger, NLog.LogLevel logLevel, Func<TimeSpan, string> text = null, Stopwatch stopwatch = null)
        {
            _logger = logger;
            _logLevel = logLevel;
            _text = text ?? Text;
            _stopwatch = stopwatch ?? Stopwatch.StartNew();
        }

        /// <summary>
        /// Marked so the stack renderer reports the code that disposed the timer rather than this
        /// method.
        /// </summary>
        [IgnoreStackFrame]
        public void Dispose()
        {
            // Repeated Dispose calls write nothing further.
            if (_disposed) return;
            _disposed = true;

            // The elapsed time is read only when NLog runs the delegate, which it does only if the
            // level is enabled.
            _logger.Log(_logLevel, () => _text(_stopwatch.Elapsed));
        }

        private readonly NLog.ILogger _logger;
        private readonly NLog.LogLevel _logLevel;
        private readonly Func<TimeSpan, string> _text;
        private readonly Stopwatch _stopwatch;
        private bool _disposed;

        private static string Text(TimeSpan span)
        {
            return "Elapsed " + span;
        }
    }
}
