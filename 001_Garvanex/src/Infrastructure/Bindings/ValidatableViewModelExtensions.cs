using System;
using System.Linq.Expressions;
using Garvanex.Infrastructure.Utililities;

namespace Garvanex.Infrastructure.Bindings
{
    public static class ValidatableViewModelExtensions
    {
        /// <summary>
        /// The name of the view model's property the selector reads, as the keys of
        /// <see cref="ValidatableViewModel.FieldNames"/> name it.
        /// </summary>
        public static string PropertyName<T, TProperty>(this T viewModel, Expression<Func<T, TProperty>> selector)
            where T : ValidatableViewModel
        {
            return ReflectionHelpers.GetPropertyName(selector);
        }
    }
}
