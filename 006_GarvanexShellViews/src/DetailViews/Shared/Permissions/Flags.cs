using System;
using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.DetailViews.Shared.Permissions
{
    /// <summary>
    /// A set of flags of an enum, filled one flag at a time.
    /// </summary>
    public class Flags<T> where T : struct, Enum
    {
        private ulong _value;

        public T Value => (T)Enum.ToObject(typeof(T), _value);

        public void SetFlag(T flag)
        {
            _value |= Convert.ToUInt64(flag);
        }

        /// <summary>
        /// The single flags of the enum that are set in the value.
        /// </summary>
        public static IEnumerable<T> Split(T value)
        {
            var bits = Convert.ToUInt64(value);
            return Enum.GetValues(typeof(T)).Cast<T>()
                .Where(x => IsSingleFlag(Convert.ToUInt64(x)) && (bits & Convert.ToUInt64(x)) != 0);
        }

        private static bool IsSingleFlag(ulong flag)
        {
            return flag != 0 && (flag & (flag - 1)) == 0;
        }
    }
}
