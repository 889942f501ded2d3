using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

namespace Garvanex.Controls
{
    /// <summary>
    /// Compares texts piece by piece: runs of digits by their number, the rest by the current
    /// culture ignoring case, so "Camera 2" sorts before "Camera 10". Null sorts first.
    /// </summary>
    public class NaturalStringComparer : IComparer<string>, IComparer
    {
        public int Compare(string x, string y)
        {
            if (ReferenceEquals(x, y))
            {
                return 0;
            }
            if (x == null || y == null)
            {
                return x == null ? -1 : 1;
            }
            int i = 0, j = 0;
            while (i < x.Length && j < y.Length)
            {
                int result;
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    result = CompareNumbers(ReadRun(x, ref i, true), ReadRun(y, ref j, true));
                }
                else
                {
                    result = string.Compare(ReadRun(x, ref i, false), ReadRun(y, ref j, false), CultureInfo.CurrentCulture, CompareOptions.IgnoreCase);
                }
                if (result != 0)
                {
                    return result;
                }
            }
            return (x.Length - i).CompareTo(y.Length - j);
        }

        int IComparer.Compare(object x, object y)
        {
            return Compare(x?.ToString(), y?.ToString());
        }

        /// <summary>
        /// Longer numbers (leading zeros aside) are larger; equal lengths compare digit by digit,
        /// so numbers of any size work.
        /// </summary>
        private static int CompareNumbers(string a, string b)
        {
            var x = a.TrimStart('0');
            var y = b.TrimStart('0');
            int result = x.Length != y.Length ? x.Length.CompareTo(y.Length) : string.CompareOrdinal(x, y);
            return result != 0 ? result : a.Length.CompareTo(b.Length);
        }

        private static string ReadRun(string text, ref int index, bool digits)
        {
            int start = index;
            while (index < text.Length && char.IsDigit(text[index]) == digits)
            {
                index++;
            }
            return text.Substring(start, index - start);
        }
    }
}
