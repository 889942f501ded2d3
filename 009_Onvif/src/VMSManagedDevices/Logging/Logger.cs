using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;

namespace VMSManagedDevices.Logging
{
    /// <summary>
    /// The library's log. Lines go to the trace source "VMSManagedDevices" (configured in the
    /// host's .config like any TraceSource; off by default), each prefixed with the properties of
    /// the scopes open on the current logical call. Messages given as functions are built only
    /// when their level is switched on.
    /// </summary>
    public sealed class Logger
    {
        private static readonly AsyncLocal<Scope> _currentScope = new AsyncLocal<Scope>();
        private readonly TraceSource _source;

        private Logger(TraceSource source)
        {
            _source = source;
        }

        public static Logger Default { get; } = new Logger(new TraceSource("VMSManagedDevices"));

        /// <summary>
        /// Adds the properties to every line logged on this logical call (and the tasks it starts)
        /// until the result is disposed.
        /// </summary>
        public IDisposable BeginScope(Dictionary<string, object> properties)
        {
            var text = string.Join(", ", properties.Select(x => x.Key + "=" + x.Value));
            var scope = new Scope(_currentScope.Value, text);
            _currentScope.Value = scope;
            return scope;
        }

        public void LogTrace(string message)
        {
            Write(TraceEventType.Verbose, () => message);
        }

        /// <summary>
        /// Logs the message; called without one it logs the name of the calling member.
        /// </summary>
        public void LogDebug([CallerMemberName] string message = "")
        {
            Write(TraceEventType.Verbose, () => message);
        }

        public void LogDebug(string format, params object[] args)
        {
            Write(TraceEventType.Verbose, () => string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public void LogDebug(Func<string> message)
        {
            Write(TraceEventType.Verbose, message);
        }

        public void LogDebug(Exception exception)
        {
            Write(TraceEventType.Verbose, exception.ToString);
        }

        public void LogInformation(string message)
        {
            Write(TraceEventType.Information, () => message);
        }

        public void LogInformation(string format, params object[] args)
        {
            Write(TraceEventType.Information, () => string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public void LogInformation(Func<string> message)
        {
            Write(TraceEventType.Information, message);
        }

        public void LogInformation(Exception exception)
        {
            Write(TraceEventType.Information, exception.ToString);
        }

        public void LogWarning(Exception exception)
        {
            Write(TraceEventType.Warning, exception.ToString);
        }

        private void Write(TraceEventType level, Func<string> message)
        {
            if (!_source.Switch.ShouldTrace(level)) return;

            var scope = _currentScope.Value;
            _source.TraceEvent(level, 0, scope == null ? message() : scope.Prefix + message());
        }

        private sealed class Scope : IDisposable
        {
            private readonly Scope _parent;

            public Scope(Scope parent, string text)
            {
                _parent = parent;
                Prefix = (parent?.Prefix ?? string.Empty) + "[" + text + "] ";
            }

            public string Prefix { get; }

            public void Dispose()
            {
                _currentScope.Value = _parent;
            }
        }
    }
}
