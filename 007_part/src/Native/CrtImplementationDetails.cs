// The C++/CLI runtime's start-up types that the module's start-up code names through the alias Crt.
using System;
using System.Collections.Generic;

namespace Internal.CompilerGenerated
{
    /// <summary>How far one of the module's start-up stages has come.</summary>
    internal enum Progress
    {
        NotStarted
    }

    /// <summary>The native start-up state the module's Initialize and Cleanup work on.</summary>
    internal unsafe struct LanguageSupport
    {
    }

    /// <summary>The type whose module is this assembly's module.</summary>
    internal static class ThisModule
    {
    }

    /// <summary>Raised when the module fails to load.</summary>
    internal class ModuleLoadException : Exception
    {
        public ModuleLoadException(string message)
            : base(message)
        {
        }

        public ModuleLoadException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>Raised when a handler of a failed load fails in turn; carries both errors.</summary>
    internal class ModuleLoadExceptionHandlerException : ModuleLoadException
    {
        public ModuleLoadExceptionHandlerException(string message, Exception innerException, Exception nestedException)
            : base(message, innerException)
        {
            NestedException = nestedException;
        }

        /// <summary>The error the handler raised.</summary>
        public Exception NestedException { get; }
    }

    internal static class ModuleUninitializer
    {
        /// <summary>
        /// Runs the handlers the module registers when its domain unloads or the process exits,
        /// the last registered first, once.
        /// </summary>
        internal static class _ModuleUninitializer
        {
            private static readonly List<EventHandler> _handlers = new List<EventHandler>();

            internal static void AddHandler(EventHandler handler)
            {
                lock (_handlers)
                {
                    if (_handlers.Count == 0)
                    {
                        AppDomain.CurrentDomain.DomainUnload += RunHandlers;
                        AppDomain.CurrentDomain.ProcessExit += RunHandlers;
                    }
                    _handlers.Add(handler);
                }
            }

            private static void RunHandlers(object sender, EventArgs e)
            {
                EventHandler[] handlers;
                lock (_handlers)
                {
                    handlers = _handlers.ToArray();
                    _handlers.Clear();
                }
                for (int i = handlers.Length - 1; i >= 0; i--)
                {
                    handlers[i](sender, e);
                }
            }
        }
    }
}
