using System;

namespace Garvanex.Infrastructure.Extensions
{
    /// <summary>
    /// Flag tests and changes on enum values of any enum type.
    /// </summary>
    public static class EnumFlagExtensions
    {
        /// <summary>
        /// Whether the value has at least one of the flags set.
        /// </summary>
        public static bool HasAnyFlag(this Enum value, Enum flags)
        {
            return (Convert.ToUInt64(value) & Convert.ToUInt64(flags)) != 0;
        }

        /// <summary>
        /// The value with the flag set (on) or cleared.
        /// </summary>
        public static T SetFlag<T>(this T value, T flag, bool on) where T : struct, IConvertible
        {
            var bits = Convert.ToUInt64(value);
            var mask = Convert.ToUInt64(flag);
            var result = on ? bits | mask : bits & ~mask;
            return (T)Enum.ToObject(typeof(T), result);
        }
    }
}
