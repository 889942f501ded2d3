using System;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// Which state of a control a binding drives.
    /// </summary>
    [Flags]
    public enum BindingOptions
    {
        None = 0,
        Enabled = 1,
        Visible = 2,
        /// <summary>
        /// The control takes the state once, when it is bound.
        /// </summary>
        OneTime = 4,
        /// <summary>
        /// A click runs the command without validating the focused editor first.
        /// </summary>
        ExecuteWithNoValidation = 8,
    }
}
