/*
 * Extension methods on NLog's ILogger. The scope helpers push key/value properties or a nested
 * state onto NLog's ScopeContext. The duration helpers return a DurationLogger that logs elapsed
 * time when disposed. Each method is tagged IgnoreStackFrame, and the stack renderer also skips
 * this class, so log lines show the calling code's location. The duration helpers return null for
 * a null logger or a disabled level; a using statement accepts that null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Managed.Common.Logging;
using NLog;

namespace OnvifLogging
{
    public static class LoggerExtensions
    {
        [IgnoreStackFrame]
        public static IDisposable BeginScope(this ILogger logger, IEnumerable<KeyValuePair<string, object>> properties)
        {
            // A read-only collection is passed as is; any other sequence is enumerated once into
            // an array, because PushProperties takes a collection.
            var list = properties as IReadOnlyCollection<KeyValuePair<string, object>> ?? properties.ToArray();
            return ScopeContext.PushProperties(list);
        }

        [IgnoreStackFrame]
        public static IDisposable BeginScope<TScope>(this ILogger logger, TScope scope)
        {
            // A scope that is a key/value sequence, such as a Dictionary<string, object>, becomes
            // properties; anything else becomes nested state, which ${scopenested} renders.
            if (scope is IEnumerable<KeyValuePair<string, object>> properties)
            {
                return logger.BeginScope(properties);
            }

            return ScopeContext.PushNestedState(scope);
        }

        [IgnoreStackFrame]
        public static IDisposable BeginScope(this ILogger logger, IEnumerable<(string, object)> values)
        {
            // Tuples are mapped to key/value pairs and sent to the property overload, which puts
            // them into an array.
            return logger.BeginScope(values.Select(x => new KeyValuePair<string, object>(x.Item1, x.Item2)));
        }

        [IgnoreStackFrame]
        public static IDisposable BeginScope(this ILogger logger, params (string, object)[] values)
        {
            // For example, BeginScope(("ResourceId", 5)) pushes one property named ResourceId,
            // which is the property the resource target reads.
            return logger.BeginScope(values.Select(x => new KeyValuePair<string, object>(x.Item1, x.Item2)));
        }

        /// <summary>
        ///     The <see cref="LogLevel.Debug" /> log level is enabled
        /// </summary>
        /// <param name="logger">Target logger</param>
        /// <param name="text">Text of message</param>
        /// <returns>Liftimed timer which prints when disposed</returns>
        [IgnoreStackFrame]
        public static IDisposable DebugDuration(this ILogger logger, string text = null)
        {
            return logger == null ? null : logger.LogDuration(LogLevel.Debug, text);
        }

        [IgnoreStackFrame]
        public static IDisposable DebugDuration(this ILogger logger, Func<TimeSpan, string> text)
        {
            return logger == null ? null : logger.LogDuration(LogLevel.Debug, text);
        }

        [IgnoreStackFrame]
        public static IDisposable LogDuration(this ILogger logger, LogLevel logLevel, string text = null)
        {
            // With null text, 1.5 seconds gives "Elapsed 00:00:01.5000000"; with text "Load" it
            // gives "Load elapsed 00:00:01.5000000".
            return logger == null
                ? null
                : logger.LogDuration(logLevel, span => text == null ? "Elapsed " + span : text + " elapsed " + span);
        }

        /// <summary>
        ///     The <see cref="LogLevel.Trace" /> log level is enabled
        /// </summary>
        /// <param name="logger">Target logger</param>
        /// <param name="text">Text of message</param>
        /// <returns>Liftimed timer which prints when disposed</returns>
        [IgnoreStackFrame]
        public static IDisposable TraceDuration(this ILogger logger, string text = null)
        {
            return logger == null ? null : logger.LogDuration(LogLevel.Trace, text);
        }

        [IgnoreStackFrame]
        public static IDisposable TraceDuration(this ILogger logger, Func<TimeSpan, string> text)
        {
            return logger == null ? null : logger.LogDuration(LogLevel.Trace, text);
        }

        [IgnoreStackFrame]
        public static IDisposable LogDuration(this ILogger logger, LogLevel logLevel, Func<TimeSpan, string> text)
        {
            // No stopwatch is started when nothing would be written. This overload does not check
            // for a null logger; the other duration helpers check before calling it.
            return logger.IsEnabled(logLevel) ? new DurationLogger(logger, logLevel, text) : null;
        }
    }
}
