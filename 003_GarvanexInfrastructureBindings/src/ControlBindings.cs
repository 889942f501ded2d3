/*
 * A ComponentBindings set whose owner is a control. It adds command bindings that tie commands to
 * the owner's child controls or to ICommandBindable items. It clears its bindings whenever the
 * owner's handle is destroyed, and it stops listening to that event when disposed.
 */
using System;
using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    public class ControlBindings
        : ComponentBindings
    {
        #region Свойства и члены экземпляра

        public Control Control
        {
            get
            {
                // The constructor only accepts a Control, so this cast matches what was passed in.
                return (Control)Owner;
            }
        }

        public ControlCommandBinding AddCommandBinding(Control control, ICommand command, BindingOptions bindingOption = BindingOptions.Enabled, object commandParameter = null)
        {
            // The owner is passed along with the target control, so the binding knows which form
            // or container the control belongs to.
            var result = new ControlCommandBinding((Control)Owner, control, command, bindingOption, commandParameter);
            Register(result);
            return result;
        }

        public UniversalCommandBinding AddCommandBinding(ICommandBindable control, ICommand command, BindingOptions bindingOption = BindingOptions.Enabled, object commandParameter = null)
        {
            var result = new UniversalCommandBinding((Control)Owner, control, command, bindingOption, commandParameter);
            Register(result);
            return result;
        }

        #endregion

        #region Construction and Destruction

        public ControlBindings(Control owner)
            : base(owner)
        {
            // Clearing on handle destruction drops bindings even if the control itself is not
            // disposed; the set stays usable for new bindings.
            Control.HandleDestroyed += owner_HandleDestroyed;
        }

        #endregion

        protected override void OnDisposing()
        {
            // Detaches from the owner's event so a disposed set no longer reacts to handle
            // destruction.
            Control.HandleDestroyed -= owner_HandleDestroyed;
            base.OnDisposing();
        }

        private void owner_HandleDestroyed(object sender, EventArgs e)
        {
            Clear();
        }
    }
}
