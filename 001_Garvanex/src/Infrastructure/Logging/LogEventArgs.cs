using System;
using System.Collections.Generic;

namespace Garvanex.Infrastructure.Logging
{
    /// <summary>
    /// A batch of log lines added at once, oldest first.
    /// </summary>
    public class LogEventArgs : EventArgs
    {
        public LogEventArgs(List<LogLine> lines)
        {
            Lines = lines;
        }

        public List<LogLine> Lines { get; }
    }
}
