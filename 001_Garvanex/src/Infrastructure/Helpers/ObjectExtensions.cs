using System;

namespace Garvanex.Infrastructure.Helpers
{
    public static class ObjectExtensions
    {
        /// <summary>
        /// Runs the action on the value and returns the value, so that a chain of calls can go on.
        /// </summary>
        public static T Do<T>(this T value, Action<T> action)
        {
            action(value);
            return value;
        }
    }
}
