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
        /// As Enabled: the control follows the command's state (the dialogs' and lists' buttons).
        /// </summary>
        ExecuteOnceResetUnlessDefined = Enabled | 8,
        /// <summary>
        /// As Enabled: the control is usable only while the command can run.
        /// </summary>
        RequireEnabled = Enabled | 16,
        /// <summary>
        /// A click runs the command without validating the focused editor first.
        /// </summary>
        ExecuteWithNoValidation = 32,
        /// <summary>
        /// As Enabled: the binding only sets the control from the command's state.
        /// </summary>
        SetControlOnly = Enabled | 64,
        /// <summary>
        /// A click runs the command; the control does not follow the command's state.
        /// </summary>
        AttachOnly = 128,
        /// <summary>
        /// As Enabled: a click runs the command while it can run.
        /// </summary>
        ExecuteOnClick = Enabled | 256,
        /// <summary>
        /// As Enabled: the button starts the command (a picker dialog) while it can run.
        /// </summary>
        InitiateCommand = Enabled | 512,
        /// <summary>
        /// As Enabled: a click validates the focused editor's value before the command runs.
        /// </summary>
        ValidateValueStack = Enabled | 1024,
    }
}
