using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// Marks a span of code as running, so that event handlers can tell their own echo from an
    /// outside change. Uses nest: the monitor is busy until the outermost one ends.
    /// </summary>
    public sealed class SimpleMonitor
    {
        private int _busyCount;

        public bool IsBusy => _busyCount > 0;

        public IDisposable Use()
        {
            _busyCount++;
            return new DisposableAction(() => _busyCount--);
        }
    }
}
