/*
 * Lets a DevExpress menu item take part in command bindings like other controls. The extension
 * wraps the item in MenuItemBindable and passes it to the ControlBindings overload that takes an
 * ICommandBindable. The wrapper keeps no state of its own and forwards Click, Enabled and Visible
 * straight to the item.
 */
using DevExpress.Utils.Menu;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Command bindings of menu items: choosing the item runs the command, whose CanExecute
    /// enables the item.
    /// </summary>
    public static class MenuItemCommandBinding
    {
        public static UniversalCommandBinding AddCommandBinding(this ControlBindings bindings, DXMenuItem item, ICommand command, BindingOptions bindingOption = BindingOptions.Enabled, object commandParameter = null)
        {
            // bindingOption and commandParameter pass through unchanged, and the option defaults
            // to Enabled.
            return bindings.AddCommandBinding(new MenuItemBindable(item), command, bindingOption, commandParameter);
        }

        private class MenuItemBindable : ICommandBindable
        {
            private readonly DXMenuItem _item;

            public MenuItemBindable(DXMenuItem item)
            {
                _item = item;
            }

            public event System.EventHandler Click
            {
                add => _item.Click += value;
                remove => _item.Click -= value;
            }

            public bool Enabled
            {
                get => _item.Enabled;
                set => _item.Enabled = value;
            }

            public bool Visible
            {
                get => _item.Visible;
                set => _item.Visible = value;
            }
        }
    }
}
