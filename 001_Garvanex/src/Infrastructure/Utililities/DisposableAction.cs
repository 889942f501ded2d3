using System;

namespace Garvanex.Infrastructure.Utililities
{
    /// <summary>
    /// A scope that runs its action once, when it is first disposed.
    /// </summary>
    public sealed class DisposableAction : IDisposable
    {
        private Action _action;

        public DisposableAction(Action action)
        {
            _action = action;
        }

        public void Dispose()
        {
            _action?.Invoke();
            _action = null;
        }
    }
}
