using System;

namespace Garvanex.Infrastructure
{
    /// <summary>
    /// Turns a value into the text the user sees.
    /// </summary>
    public interface IFormatter
    {
        string Format(string format, object arg, IFormatProvider formatProvider);
    }
}
