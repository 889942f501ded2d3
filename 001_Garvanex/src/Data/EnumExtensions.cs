using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Garvanex.Data
{
    public static class EnumExtensions
    {
        /// <summary>
        /// The name the member's [Display] attribute gives (read from its resource type when it
        /// names one), else the member's name; a value that is no single member gives its own text.
        /// </summary>
        public static string GetEnumDisplayName(this Enum value)
        {
            FieldInfo field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            return field?.GetCustomAttribute<DisplayAttribute>(false)?.GetName() ?? value.ToString();
        }

        /// <summary>
        /// The attributes of type T on the value's enum member; none for a value that is no single member.
        /// </summary>
        public static IEnumerable<T> GetEnumAttributes<T>(this Enum value) where T : Attribute
        {
            FieldInfo field = value.GetType().GetField(value.ToString(), BindingFlags.Public | BindingFlags.Static);
            return field == null ? new T[0] : field.GetCustomAttributes<T>(false);
        }
    }
}
