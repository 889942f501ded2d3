using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Infrastructure.Extensions
{
    public static class EnumHelpers
    {
        /// <summary>
        /// The values the enum declares, in declaration order.
        /// </summary>
        public static IEnumerable<T> GetEnumValues<T>() where T : struct
        {
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        /// <summary>
        /// Sets or clears the flag in the field; returns whether the field changed.
        /// </summary>
        public static bool SetFlag<T>(ref T field, T flag, bool on) where T : struct, IConvertible
        {
            var value = field.SetFlag(flag, on);
            if (EqualityComparer<T>.Default.Equals(value, field))
            {
                return false;
            }

            field = value;
            return true;
        }
    }
}
