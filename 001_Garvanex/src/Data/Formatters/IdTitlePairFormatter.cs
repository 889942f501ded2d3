using System;
using CentralServer;
using Garvanex.Infrastructure;

namespace Garvanex.Data.Formatters
{
    /// <summary>
    /// An item named by id and title, by its title, or by its id when it has none.
    /// </summary>
    public class IdTitlePairFormatter : IFormatter
    {
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            var pair = arg as IIdTitlePair;
            if (pair == null)
            {
                return null;
            }

            return string.IsNullOrEmpty(pair.Title) ? pair.Id : pair.Title;
        }
    }
}
