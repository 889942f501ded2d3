using System;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings.Commands
{
    /// <summary>
    /// What a command binding needs of the thing that runs the command.
    /// </summary>
    public interface ICommandBindable
    {
        event EventHandler Click;

        bool Enabled { get; set; }

        bool Visible { get; set; }
    }

    /// <summary>
    /// Runs a command when the control is clicked, and keeps the control's Enabled or Visible state
    /// (as the options say) in step with the command's CanExecute.
    /// </summary>
    public class CommandBinding : IDisposable
    {
        private readonly ICommandBindable _target;
        private readonly BindingOptions _bindingOption;
        private readonly object _commandParameter;

        public CommandBinding(Control control, ICommand command, BindingOptions bindingOption, object commandParameter)
            : this(new ControlBindable(control), command, bindingOption, commandParameter)
        {
            // A click on the control runs the command without validating the focused editor.
            if ((bindingOption & BindingOptions.ExecuteWithNoValidation) != 0)
            {
                control.CausesValidation = false;
            }
        }

        protected CommandBinding(ICommandBindable target, ICommand command, BindingOptions bindingOption, object commandParameter)
        {
            _target = target;
            Command = command;
            _bindingOption = bindingOption;
            _commandParameter = commandParameter;
            _target.Click += Target_Click;
            Command.CanExecuteChanged += Command_CanExecuteChanged;
            UpdateTarget();
        }

        public ICommand Command { get; }

        /// <summary>
        /// Sets the states of the control that the options name to the value.
        /// </summary>
        public static void UpdateControl(Control control, bool value, BindingOptions bindingOption)
        {
            UpdateTarget(new ControlBindable(control), value, bindingOption);
        }

        public void Dispose()
        {
            _target.Click -= Target_Click;
            Command.CanExecuteChanged -= Command_CanExecuteChanged;
        }

        private static void UpdateTarget(ICommandBindable target, bool value, BindingOptions bindingOption)
        {
            if ((bindingOption & BindingOptions.Enabled) != 0)
            {
                target.Enabled = value;
            }
            if ((bindingOption & BindingOptions.Visible) != 0)
            {
                target.Visible = value;
            }
        }

        private void UpdateTarget()
        {
            UpdateTarget(_target, Command.CanExecute(_commandParameter), _bindingOption);
        }

        private void Command_CanExecuteChanged(object sender, EventArgs e)
        {
            UpdateTarget();
        }

        private void Target_Click(object sender, EventArgs e)
        {
            if (Command.CanExecute(_commandParameter))
            {
                Command.Execute(_commandParameter);
            }
        }

        private class ControlBindable : ICommandBindable
        {
            private readonly Control _control;

            public ControlBindable(Control control)
            {
                _control = control;
            }

            public event EventHandler Click
            {
                add => _control.Click += value;
                remove => _control.Click -= value;
            }

            public bool Enabled
            {
                get => _control.Enabled;
                set => _control.Enabled = value;
            }

            public bool Visible
            {
                get => _control.Visible;
                set => _control.Visible = value;
            }
        }
    }

    /// <summary>
    /// A command binding of a control that belongs to the view that owns the bindings.
    /// </summary>
    public class ControlCommandBinding : CommandBinding
    {
        public ControlCommandBinding(Control owner, Control control, ICommand command, BindingOptions bindingOption, object commandParameter)
            : base(control, command, bindingOption, commandParameter)
        {
            Owner = owner;
        }

        public Control Owner { get; }
    }

    /// <summary>
    /// A command binding of anything that can be clicked, enabled and shown.
    /// </summary>
    public class UniversalCommandBinding : CommandBinding
    {
        public UniversalCommandBinding(Control owner, ICommandBindable target, ICommand command, BindingOptions bindingOption, object commandParameter)
            : base(target, command, bindingOption, commandParameter)
        {
            Owner = owner;
        }

        public Control Owner { get; }
    }
}
