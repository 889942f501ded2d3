using System;
using System.ComponentModel;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// Shows whether a command can run as a property, so that a control's state can be bound to
    /// it; disposing it stops following the command.
    /// </summary>
    public class CommandToPropertyWrapper : INotifyPropertyChanged, IDisposable
    {
        private readonly ICommand _command;

        public CommandToPropertyWrapper(ICommand command)
        {
            _command = command;
            _command.CanExecuteChanged += OnCanExecuteChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Whether the command can run now (with no parameter).
        /// </summary>
        public bool Value
        {
            get { return _command.CanExecute(null); }
        }

        public void Dispose()
        {
            _command.CanExecuteChanged -= OnCanExecuteChanged;
        }

        private void OnCanExecuteChanged(object sender, EventArgs e)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
        }
    }
}
