using System;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// A command whose action and condition take the command parameter as a T (its default when the
    /// parameter is not a T). With no condition it can always run.
    /// </summary>
    public class HardCommand<T> : ICommand, IRaiseCanExecuteChanged
    {
        private readonly Action<T> _execute;
        private readonly Func<T, bool> _canExecute;

        public HardCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            _execute = execute;
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            return _canExecute == null || _canExecute(ToParameter(parameter));
        }

        /// <summary>
        /// Runs the action only when the condition allows it.
        /// </summary>
        public void Execute(object parameter)
        {
            if (CanExecute(parameter))
            {
                _execute(ToParameter(parameter));
            }
        }

        public void RaiseCanExecuteChanged()
        {
            CanExecuteChanged?.Invoke(this, EventArgs.Empty);
        }

        private static T ToParameter(object parameter)
        {
            return parameter is T value ? value : default(T);
        }
    }

    /// <summary>
    /// A command made of an action and an optional condition that take no parameter.
    /// </summary>
    public class HardCommand : HardCommand<object>
    {
        public HardCommand(Action execute, Func<bool> canExecute = null)
            : base(_ => execute(), canExecute == null ? (Func<object, bool>)null : _ => canExecute())
        {
        }
    }
}
