using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// Shorter forms of the bindings of <see cref="ComponentBindings"/>.
    /// </summary>
    public static class ComponentBindingsExtensions
    {
        /// <summary>
        /// A two-way binding without formatting that writes the control's value back as the mode says.
        /// </summary>
        public static ControlBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(this ComponentBindings bindings,
            TControl control, Expression<Func<TControl, TControlProperty>> controlPropertySelector,
            TViewModel viewModel, Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector,
            DataSourceUpdateMode dataSourceUpdateMode)
            where TControl : Control
        {
            return bindings.AddBinding(control, controlPropertySelector, viewModel, viewModelPropertySelector, null, null, dataSourceUpdateMode);
        }
    }
}
