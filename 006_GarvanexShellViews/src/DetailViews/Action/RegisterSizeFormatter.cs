using System.Globalization;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Tools.Formatters;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    /// <summary>
    /// A number of Modbus registers as the size picker shows it ("2 registers").
    /// </summary>
    public static class RegisterSizeFormatter
    {
        public static readonly IFormatter Default = new DelegateFormatter<int>(
            x => string.Format(CultureInfo.CurrentCulture, Properties.Resources.RegisterSizeFormatter_Format, x));
    }
}
