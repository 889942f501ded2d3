using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Infrastructure.Bindings
{
    public static class CommandViewModelExtensions
    {
        /// <summary>
        /// Sets the command property and tracks the command in place of the old one, as
        /// CommandViewModel.SetCommand does, called on the model: this.SetCommand(x => x.OkCommand, command).
        /// </summary>
        public static void SetCommand<TObject, TProperty>(this TObject model, Expression<Func<TObject, TProperty>> selectorExpression, TProperty command)
            where TObject : CommandViewModel
            where TProperty : ICommand
        {
            CommandViewModel.SetCommand(model, selectorExpression, command);
        }
    }
}
