using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Extensions
{
    public static class AttributeExtensions
    {
        /// <summary>
        /// The attributes of type T on the class of the value (with inherit, also on its base
        /// classes); none for null.
        /// </summary>
        public static IEnumerable<T> GetClassAttributes<T>(this object value, bool inherit) where T : Attribute
        {
            return value?.GetType().GetCustomAttributes(typeof(T), inherit).Cast<T>() ?? Enumerable.Empty<T>();
        }
    }
}
