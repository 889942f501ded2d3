using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Views.Grids
{
    /// <summary>
    /// A grid view model whose rows the user checks and edits: its commands are offered again when
    /// the focused or selected rows change, and Validate tells the view where the first error is.
    /// </summary>
    public class GridViewModel<T> : BaseGridViewModel<T>, IValidatableGridViewModel where T : class
    {
        private readonly List<ICommand> _commands = new List<ICommand>();

        public GridViewModel(BindingList<T> items) : base(items)
        {
            CurrentChanged += (s, e) => RaiseCanExecuteChanged();
            SelectedItemsChanged += (s, e) => RaiseCanExecuteChanged();
            Items.ListChanged += (s, e) => RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Validate found a row with an error: the view focuses it.
        /// </summary>
        public event EventHandler GridError;

        /// <summary>
        /// The selected rows, in the grid's order.
        /// </summary>
        public new IList<T> GetSelectedItems()
        {
            return base.GetSelectedItems().Cast<T>().ToList();
        }

        /// <summary>
        /// Whether no row has an error; otherwise the view is asked to show the first one.
        /// </summary>
        public bool Validate()
        {
            var isValid = Items.All(x => string.IsNullOrEmpty((x as IDataErrorInfo)?.Error));
            if (!isValid)
            {
                GridError?.Invoke(this, EventArgs.Empty);
            }

            return isValid;
        }

        protected void RegisterCommand(ICommand command)
        {
            _commands.Add(command);
        }

        private void RaiseCanExecuteChanged()
        {
            foreach (var command in _commands.OfType<IRaiseCanExecuteChanged>())
            {
                command.RaiseCanExecuteChanged();
            }
        }
    }

    /// <summary>
    /// A grid whose rows are checked before the dialog it belongs to is accepted.
    /// </summary>
    public interface IValidatableGridViewModel
    {
        bool Validate();
    }
}
