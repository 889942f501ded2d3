/*
 * Wraps a single value so that two wrappers are equal when their values are equal under the
 * default comparer, with a matching hash code; null and other types never compare equal.
 */
namespace Garvanex.Shell.Helpers
{
    using System;
    using System.Collections.Generic;

    public class O<T>
    {
        public O(T value = default(T)) { Value = value; }

        public T Value { get; }

		public override bool Equals(object obj)
		{
			return Equals(obj as O<T>);
        }
		public bool Equals(O<T> other)
        {
            return other != null &&
                   EqualityComparer<T>.Default.Equals(Value, other.Value);
        }

        public override int GetHashCode()
        {
            return EqualityComparer<T>.Default.GetHashCode(Value);
        }
	}
}
