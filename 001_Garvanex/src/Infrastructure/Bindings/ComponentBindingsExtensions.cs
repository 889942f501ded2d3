using System;
using System.Linq.Expressions;
using System.Windows.Forms;

namespace Garvanex.Infrastructure.Bindings
{
    public static class ComponentBindingsExtensions
    {
        /// <summary>
        /// A two-way binding that writes to the view model when the update mode says, with no
        /// format or parse.
        /// </summary>
        public static ControlBinding AddBinding<TControl, TControlProperty, TViewModel, TViewModelProperty>(
            this ComponentBindings bindings,
            TControl control,
            Expression<Func<TControl, TControlProperty>> controlPropertySelector,
            TViewModel viewModel,
            Expression<Func<TViewModel, TViewModelProperty>> viewModelPropertySelector,
            DataSourceUpdateMode dataSourceUpdateMode)
            where TControl : Control
        {
            return bindings.AddBinding(control, controlPropertySelector, viewModel, viewModelPropertySelector, null, null, dataSourceUpdateMode);
        }
    }
}
