using System;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// Marks a command member of a CommandViewModel; with notify, every update of the model
    /// re-evaluates the command's CanExecute.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)]
    public sealed class CommandAttribute : Attribute
    {
        public CommandAttribute(bool notify = false)
        {
            Notify = notify;
        }

        public bool Notify { get; }
    }
}
