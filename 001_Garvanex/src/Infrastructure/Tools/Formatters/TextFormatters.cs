using System;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Garvanex.Data;

namespace Garvanex.Infrastructure.Tools.Formatters
{
    /// <summary>
    /// The text of an HTML string as the user reads it: tags dropped, line breaks kept, entities
    /// decoded. Used to search and sort cells that show HTML.
    /// </summary>
    public class HtmlToPlainTextFormatter : DelegateFormatter<string>
    {
        private static readonly Regex LineBreak = new Regex(@"<br\s*/?>", RegexOptions.IgnoreCase | RegexOptions.Compiled);
        private static readonly Regex Tag = new Regex(@"<[^>]*>", RegexOptions.Compiled);

        public HtmlToPlainTextFormatter()
            : base(x => x == null ? null : WebUtility.HtmlDecode(Tag.Replace(LineBreak.Replace(x, Environment.NewLine), string.Empty)))
        {
        }
    }

    /// <summary>
    /// An enum value's display name: the name its [Display] attribute gives, else the member's
    /// name.
    /// </summary>
    public class EnumDisplayNameFormatter : DelegateFormatter<Enum>
    {
        public EnumDisplayNameFormatter()
            : base(x => x?.GetEnumDisplayName())
        {
        }
    }

    /// <summary>
    /// An icon as an HTML image tag, which HTML-drawn cells and captions show from the icon store.
    /// </summary>
    public class ImageTypeToHtmlStringFormatter : DelegateFormatter<ImageType?>
    {
        public ImageTypeToHtmlStringFormatter()
            : base(x => x == null ? null : ToHtml(x.Value))
        {
        }

        public static string ToHtml(ImageType imageType)
        {
            return "<image=" + ImageHelpers.GetId(imageType) + ">";
        }
    }

    /// <summary>
    /// A day of the week by its name in the current culture.
    /// </summary>
    public class WeekDayFormatter : DelegateFormatter<DayOfWeek?>
    {
        public WeekDayFormatter()
            : base(x => x == null ? null : CultureInfo.CurrentCulture.DateTimeFormat.GetDayName(x.Value))
        {
        }
    }

    /// <summary>
    /// A schedule day: 0 to 6 are the days of the week (numbered as <see cref="DayOfWeek"/>) and
    /// show their names; the days after them show their number.
    /// </summary>
    public class DayFormatter : DelegateFormatter<int?>
    {
        public DayFormatter()
            : base(x => x == null ? null
                : x >= 0 && x <= 6 ? CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)x.Value)
                : x.Value.ToString(CultureInfo.CurrentCulture))
        {
        }
    }
}
