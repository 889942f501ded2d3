using System;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// An action of a view model that a control can run, and whether it can run now.
    /// </summary>
    public interface ICommand
    {
        event EventHandler CanExecuteChanged;

        bool CanExecute(object parameter);

        void Execute(object parameter);
    }

    /// <summary>
    /// A command that can be told to re-evaluate its CanExecute.
    /// </summary>
    public interface IRaiseCanExecuteChanged
    {
        void RaiseCanExecuteChanged();
    }
}
