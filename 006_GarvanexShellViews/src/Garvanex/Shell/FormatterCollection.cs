/*
 * Builds the formatters the shell uses to turn raw values into display text, such as ids,
 * resources, sizes, time spans, dates, percentages and enums. Many entries are DelegateFormatter
 * instances that wrap a private delegate taking a format string and an argument. The id-based
 * delegates convert their argument through GetId and resolve it against the data reader of
 * Globals.CurrentSession, so they need a live session when they format, not when they are built.
 * The constructor assigns the property-backed formatters, and some of them build on ones assigned
 * just before. The static strings at the end supply the default, missing and layout texts the
 * delegates fall back to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Data.AuditRecords;
using Garvanex.Data.Formatters;
using Garvanex.Infrastructure;
using Garvanex.Infrastructure.Extensions.Color;
using Garvanex.Infrastructure.Tools.Formatters;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.TableViews.Audit;

namespace Garvanex.Shell
{
    public class FormatterCollection : IFormatterCollection
    {
        /// <summary>
        /// Double quotes are stripped because the abbreviation is later placed between quote marks
        /// as a literal inside custom TimeSpan format strings, and a quote inside it would end that
        /// literal early.
        /// </summary>
        public static readonly string TimeSpanFormatDayAbbreviation = Properties.Resources.TimeSpanFormatDayAbbreviation.Replace("\"", "");
        public readonly ListFormatter EnumListDisplayNameFormatter;
        public readonly DelegateFormatter ServerToUiDoubleDateTimeFormatter;
        public readonly IFormatterHelper AuditRecordFormatterHelper = ShellAuditFormatterHelper.Default;
        public readonly DelegateFormatter CsIdFormatter = new DelegateFormatter(CsIdFormatterDelegate);
        public readonly DelegateFormatter CsObjectFormatter = new DelegateFormatter(CsObjectFormatterDelegate);
        public readonly DelegateFormatter CsObjectHtmlFormatter = new DelegateFormatter(CsObjectHtmlFormatterDelegate);
        public readonly CsObjectTypeFormatter CsObjectTypeFormatter = new CsObjectTypeFormatter();
        public readonly DayFormatter DayFormatter = new DayFormatter();
        public readonly DelegateFormatter DeviceModelDisplayNameFormatter = new DelegateFormatter(DeviceModelDisplayNameFormatterDelegate);
        public readonly DisplayIndexFormatter DisplayIndexFormatter = new DisplayIndexFormatter();
        /// <summary>
        /// As composite formats, {0:0.0} renders 29.97 as 30.0 and ({0}) renders 42 as (42).
        /// </summary>
        public readonly UniversalFormatter FpsFormatter = new UniversalFormatter("{0:0.0}");
        public readonly UniversalFormatter IdFormatter = new UniversalFormatter("({0})");
        public readonly IFormatter MillisecondsTimespanFormatter = new DelegateFormatter(TimeSpanFormatterDelegateMs) { Name = "MillisecondsTimespanFormatter" };
        public readonly IFormatter MinutesTimespanFormatter = new DelegateFormatter(TimeSpanFormatterDelegateMinutes) { Name = "MinutesTimespanFormatter" };
        public readonly IFormatter MotionDetectionModeFormatter = new MotionDetectionModeFormatterImpl();
        /// <summary>
        /// P formats multiply by 100 and append the culture's percent symbol, so 0.1234 shows as
        /// 12.34 here and as 12.3 with the P1 formatter below.
        /// </summary>
        public readonly UniversalFormatter Percent2Formatter = new UniversalFormatter("{0:P2}");
        public readonly UniversalFormatter PercentFormatter = new UniversalFormatter("{0:P1}");
        public readonly PortFormatter PortFormatter = new PortFormatter();
        public readonly DelegateFormatter ResolutionFormatter = new DelegateFormatter(ResolutionFormatterDelegate);
        public readonly DelegateFormatter ResourceDisplayNameFormatter = new DelegateFormatter(ResourceDisplayNameFormatterDelegate);
        public readonly DelegateFormatter ResourceDisplayNameListFormatter = new DelegateFormatter(ResourceDisplayNameListFormatterDelegate);
        public readonly DelegateFormatter ResourceDisplayNameListHtmlFormatter = new DelegateFormatter(ResourceDisplayNameListFormatterHtmlDelegate);
        public readonly DelegateFormatter ResourceDisplayNameNoIdFormatter = new DelegateFormatter(ResourceDisplayNameNoIdFormatterDelegate);
        public readonly DelegateFormatter ResourceFolderRelationsFormatter = new DelegateFormatter(ResourceFolderRelationsFormatterDelegate);
        public readonly DelegateFormatter ResourceFolderRelationsHtmlFormatter = new DelegateFormatter(ResourceFolderRelationsHtmlFormatterDelegate);
        public readonly DelegateFormatter ResourceFormatter = new DelegateFormatter(ResourceFormatterDelegate);
        public readonly DelegateFormatter ResourceHtmlDisplayNameFormatter = new DelegateFormatter(ResourceHtmlDisplayNameFormatterDelegate);
        public readonly DelegateFormatter ResourceHtmlFormatter = new DelegateFormatter(ResourceHtmlFormatterDelegate);
        public readonly DelegateFormatter ResourceHtmlImageTypeFormatter = new DelegateFormatter(ResourceHtmlImageTypeFormatterDelegate);
        public readonly DelegateFormatter ResourceTitleFormatter = new DelegateFormatter(ResourceTitleFormatterDelegate);
        public readonly IFormatter ResultFormatterHex = new ResultFormatterHex();
        public readonly DelegateFormatter ServerStorageDisplayNameFormatter = new DelegateFormatter(ServerStorageDisplayNameFormatterDelegate);
        /// <summary>
        /// d and t are the current culture's standard short date and short time patterns, and the G
        /// used in the constructor is general date with long time.
        /// </summary>
        public readonly UniversalDateTimeFormatter ShortDateFormatter = new UniversalDateTimeFormatter("{0:d}");
        public readonly UniversalDateTimeFormatter ShortTimeFormatter = new UniversalDateTimeFormatter("{0:t}");
        public readonly IFormatter TimespanFormatter = new DelegateFormatter(TimeSpanFormatterDelegate) { Name = "TimespanFormatter" };
        public readonly WeekDayFormatter WeekDayFormatter = new WeekDayFormatter();

        public FormatterCollection()
        {
            // This must come before the next line, which hands the property to the ListFormatter.
            // If the two lines were swapped, the list formatter would receive null.
            EnumDisplayNameFormatter = new EnumDisplayNameFormatter();
            EnumListDisplayNameFormatter = new ListFormatter(EnumDisplayNameFormatter);
            ImageTypeToHtmlStringFormatter = new ImageTypeToHtmlStringFormatter();
            EnabledDisabledFormatter = new BoolFormatter(Properties.Resources.EnabledDisabledFormatter_Format_enabled, Properties.Resources.EnabledDisabledFormatter_Format_disabled, string.Empty);
            YesNoFormatter = new BoolFormatter(Properties.Resources.YesNoFormatter_Format_yes, Properties.Resources.YesNoFormatter_Format_no, string.Empty);
            GeneralDateTimeFormatter = new UniversalDateTimeFormatter("{0:G}");
            HexFormatter = new HexFormatter();
            ResultFormatter = new ResultFormatter();
            HtmlToPlainTextFormatter = new HtmlToPlainTextFormatter();
            ColorToHtmlStringFormatter = new ColorToHtmlStringFormatter();
            BinaryBytesFormatter = BytesFormatter.CreateBinaryByteFormatter();
            BytesPerSecondFormatter = BytesFormatter.CreateDecimalBytePerSecondFormatter();
            BitPerSecondFormatter = BytesFormatter.CreateDecimalBitPerSecondFormatter();
            // Created here rather than in a field initializer because its delegate is an instance
            // method, and a C# field initializer cannot reference instance members.
            ServerToUiDoubleDateTimeFormatter = new DelegateFormatter(ServerToUiDoubleDateTimeFormatterDelegate);
            Default = new DefaultFormatter();
        }

        public IFormatter BitPerSecondFormatter { get; }
        public IFormatter BytesPerSecondFormatter { get; }
        public IFormatter ResultFormatter { get; }
        public IFormatter HtmlToPlainTextFormatter { get; }
        public IFormatter EnabledDisabledFormatter { get; }
        public IFormatter YesNoFormatter { get; }
        public IFormatter ImageTypeToHtmlStringFormatter { get; }
        public IFormatter ColorToHtmlStringFormatter { get; }
        public IFormatter EnumDisplayNameFormatter { get; }
        public IFormatter GeneralDateTimeFormatter { get; }
        public IFormatter HexFormatter { get; }
        public IFormatter BinaryBytesFormatter { get; }
        public IFormatter Default { get; }

        /// <summary>
        /// Resolves the image type through CsObjectHelpers using the cache of
        /// Globals.CurrentSession, so it needs an active session at call time.
        /// </summary>
        public static ImageType GetResourceImageType(int resourceId)
        {
            return CsObjectHelpers.GetResourceImageType(resourceId, Globals.CurrentSession.DataReader.Cache);
        }

        /// <summary>
        /// Only a boxed CsId is accepted, and any other argument, null included, yields null. The
        /// CsId supplies both the id and the object type, and a null display string comes back as
        /// empty.
        /// </summary>
        private static string CsIdFormatterDelegate(string format, object arg)
        {
            CsId target;
            if (arg is CsId)
            {
                target = (CsId) arg;
            }
            else
            {
                return null;
            }

            return CsObjectHelpers.GetDisplayString(target.Id, target.ObjectType,
                       Globals.CurrentSession.DataReader.Cache, false, false) ?? "";
        }

        /// <summary>
        /// The format argument picks the object type and is parsed as a CSObjectTypes member name;
        /// Enum.TryParse also takes a numeric string. A null or unparsable format skips the lookup
        /// and composes the missing text with the id instead.
        /// </summary>
        private static string CsObjectFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            // GetId returns null for values it cannot convert, and the fallback of 0 means such
            // input is looked up as id 0 rather than rejected. A null argument, by contrast,
            // already returned null above.
            int id = GetId(arg) ?? 0;

            CSObjectTypes objectType;
            if (Enum.TryParse(format, out objectType) == false)
            {
                return CsObjectHelpers.ComposeTitleWithId(id, ResourceDisplayNameFormatter_Missing);
            }

            return CsObjectHelpers.GetDisplayString(id, objectType, Globals.CurrentSession.DataReader.Cache, false, false) ??
                   "";
        }

        /// <summary>
        /// It parses and falls back exactly as CsObjectFormatterDelegate does, and differs only in
        /// passing true for both trailing arguments of GetDisplayString.
        /// </summary>
        private static string CsObjectHtmlFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int id = GetId(arg) ?? 0;

            CSObjectTypes objectType;
            if (Enum.TryParse(format, out objectType) == false)
            {
                return CsObjectHelpers.ComposeTitleWithId(id, ResourceDisplayNameFormatter_Missing);
            }

            return CsObjectHelpers.GetDisplayString(id, objectType, Globals.CurrentSession.DataReader.Cache, true, true) ??
                   "";
        }

        /// <summary>
        /// The id is resolved in the DeviceModelWrapper cache with GetValueOrDefault. The result
        /// goes to GetDisplayTitle together with the id, the resource default text and the
        /// device-model missing text.
        /// </summary>
        private static string DeviceModelDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int id = GetId(arg) ?? 0;

            return CsObjectHelpers.GetDisplayTitle(
                       Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(id), id,
                       ResourceDisplayNameFormatter_Default, DeviceModelisplayNameFormatter_Missing);
        }

        /// <summary>
        /// A boxed int is returned directly. Other IConvertible values go through ToInt32 with no
        /// format provider, so "42" gives 42 and 3.7 rounds to 4. Values that throw, such as "abc"
        /// with a FormatException or a long above int.MaxValue with an OverflowException, return
        /// null, as do objects that are not IConvertible.
        /// </summary>
        private static int? GetId(object arg)
        {
            if (arg is int)
            {
                return (int) arg;
            }

            var convertible = arg as IConvertible;
            if (convertible == null)
            {
                return null;
            }

            try
            {
                return convertible.ToInt32(null);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike the id formatters, a wrong type or an empty Size yields string.Empty rather than
        /// null. The width goes in as argument 0 and the height as argument 1 of the localized
        /// layout string.
        /// </summary>
        private static string ResolutionFormatterDelegate(string format, object arg)
        {
            if (!(arg is Size) || ((Size) arg).IsEmpty)
            {
                return string.Empty;
            }

            Size size = (Size) arg;
            return string.Format(FormatterCollection_ResolutionFormatterDelegate_Format, size.Width, size.Height);
        }

        /// <summary>
        /// A null argument gives null. Otherwise the converted id, which is 0 when conversion
        /// fails, is resolved through GetResourceDisplayString with a last argument of false; the
        /// HTML variant passes true.
        /// </summary>
        private static string ResourceDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            return CsObjectHelpers.GetResourceDisplayString(resourceId, Globals.CurrentSession.DataReader.Cache, false);
        }

        /// <summary>
        /// Only an IEnumerable&lt;int&gt; is accepted, so a List&lt;int&gt; or int[] works, but a
        /// sequence of long or object returns null. The format argument is reused as the separator
        /// and defaults to ", ". Each id goes through the single-id delegate and null results are
        /// dropped, so for ids 3, 7 and 9, if 7 comes back null, only the names of 3 and 9 are
        /// joined.
        /// </summary>
        private static string ResourceDisplayNameListFormatterDelegate(string format, object arg)
        {
            var enumerable = arg as IEnumerable<int>;
            if (enumerable == null)
            {
                return null;
            }

            return string.Join(format ?? ", ",
                enumerable.Select(x => ResourceDisplayNameFormatterDelegate(null, x)).Where(x => x != null));
        }

        /// <summary>
        /// The joining rules match the plain list delegate, but each id is rendered by the HTML
        /// display-name delegate.
        /// </summary>
        private static string ResourceDisplayNameListFormatterHtmlDelegate(string format, object arg)
        {
            var enumerable = arg as IEnumerable<int>;
            if (enumerable == null)
            {
                return null;
            }

            return string.Join(format ?? ", ",
                enumerable.Select(x => ResourceHtmlDisplayNameFormatterDelegate(null, x)).Where(x => x != null));
        }

        /// <summary>
        /// There are three outcomes. Id 0, which also covers input that cannot be converted, gives
        /// the default text; a cache hit gives the bare Title without the id; a cache miss gives
        /// the missing text.
        /// </summary>
        private static string ResourceDisplayNameNoIdFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            if (resourceId == 0)
            {
                return ResourceDisplayNameFormatter_Default;
            }

            Resource targetResource;
            if (Globals.CurrentSession.DataReader.Cache.TryGetItem(resourceId, out targetResource))
            {
                return targetResource.Title;
            }
            else
            {
                return ResourceDisplayNameFormatter_Missing;
            }
        }

        /// <summary>
        /// The relations lookup is indexed by resource id, and FolderId is projected from each
        /// relation. The folder ids are then rendered through the ResourceDisplayNameListFormatter
        /// of Globals.Formatters, so they come out as display names. An id of 0 and a null lookup
        /// both return null.
        /// </summary>
        private static string ResourceFolderRelationsFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            if (resourceId == 0)
            {
                return null;
            }

            var resourceFolderRelationsByResourceIdLookup =
                Globals.CurrentSession.DataReader.GetLookupData().GetResourceFolderRelationsByResourceIdLookup();
            if (resourceFolderRelationsByResourceIdLookup == null)
            {
                return null;
            }

            string foldersDisplayString = resourceFolderRelationsByResourceIdLookup[resourceId].Select(x => x.FolderId)
                                                                                    .FormatWith(
                                                                                        Globals.Formatters
                                                                                               .ResourceDisplayNameListFormatter);

            return foldersDisplayString;
        }

        /// <summary>
        /// This matches the plain folder-relations delegate, except that the folder ids go through
        /// the HTML list formatter.
        /// </summary>
        private static string ResourceFolderRelationsHtmlFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            if (resourceId == 0)
            {
                return null;
            }

            var resourceFolderRelationsByResourceIdLookup =
                Globals.CurrentSession.DataReader.GetLookupData().GetResourceFolderRelationsByResourceIdLookup();
            if (resourceFolderRelationsByResourceIdLookup == null)
            {
                return null;
            }

            string foldersDisplayString = resourceFolderRelationsByResourceIdLookup[resourceId].Select(x => x.FolderId)
                                                                                    .FormatWith(
                                                                                        Globals.Formatters
                                                                                               .
                                                                                               ResourceDisplayNameListHtmlFormatter);

            return foldersDisplayString;
        }

        /// <summary>
        /// It takes the resource object itself rather than an id, and anything that does not
        /// implement IResource yields null. The object's own Id goes to GetDisplayTitle along with
        /// the default and missing texts.
        /// </summary>
        private static string ResourceFormatterDelegate(string format, object arg)
        {
            var resource = arg as IResource;
            if (resource == null)
            {
                return null;
            }

            return CsObjectHelpers.GetDisplayTitle(resource, resource.Id, ResourceDisplayNameFormatter_Default,
                ResourceDisplayNameFormatter_Missing);
        }

        /// <summary>
        /// The id handling matches ResourceDisplayNameFormatterDelegate, but
        /// GetResourceDisplayString gets true as its last argument.
        /// </summary>
        private static string ResourceHtmlDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            return CsObjectHelpers.GetResourceDisplayString(resourceId, Globals.CurrentSession.DataReader.Cache, true);
        }

        /// <summary>
        /// It needs an IResource and passes true for both trailing arguments of GetDisplayString;
        /// any other argument gives null.
        /// </summary>
        private static string ResourceHtmlFormatterDelegate(string format, object arg)
        {
            var resource = arg as IResource;
            if (resource == null)
            {
                return null;
            }

            return CsObjectHelpers.GetDisplayString(resource, true, true);
        }

        /// <summary>
        /// A null argument gives null, and input that cannot be converted is looked up as id 0
        /// through GetResourceImageDisplayString.
        /// </summary>
        private static string ResourceHtmlImageTypeFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            return CsObjectHelpers.GetResourceImageDisplayString(resourceId, Globals.CurrentSession.DataReader.Cache);
        }

        /// <summary>
        /// The three outcomes match ResourceDisplayNameNoIdFormatterDelegate, but this uses the
        /// non-generic TryGetItem keyed by typeof(Resource) and casts the result back to Resource.
        /// </summary>
        private static string ResourceTitleFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int resourceId = GetId(arg) ?? 0;

            if (resourceId == 0)
            {
                return ResourceDisplayNameFormatter_Default;
            }

            object resource;
            if (Globals.CurrentSession.DataReader.Cache.TryGetItem(typeof (Resource), resourceId, out resource))
            {
                return ((Resource) resource).Title;
            }

            return ResourceDisplayNameFormatter_Missing;
        }

        /// <summary>
        /// The storage is fetched with GetCachedItem for DatabaseType.Configuration. The
        /// ServerStorage default text comes from the Data assembly's resources, and the
        /// unknown-storage text comes from this assembly's.
        /// </summary>
        private static string ServerStorageDisplayNameFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            int id = GetId(arg) ?? 0;

            return CsObjectHelpers.GetDisplayTitle(
                Globals.CurrentSession.DataReader.GetCachedItem<ServerStorage>(id, DatabaseType.Configuration),
                id,
                ServerStorage_Default, DisplayName_Unknown_ServerStorage);
        }

        /// <summary>
        /// Only a boxed double is accepted, so a float, an int or a DateTime returns null.
        /// DoubleToDate turns the double into a date, FromServerToUiTime shifts it, and
        /// GeneralDateTimeFormatter renders it; reading that instance property is why this delegate
        /// is not static.
        /// </summary>
        private string ServerToUiDoubleDateTimeFormatterDelegate(string format, object arg)
        {
            double time;
            if (arg is double)
            {
                time = (double) arg;
            }
            else
            {
                return null;
            }

            return ConversionHelpers.FromServerToUiTime(ConversionHelpers.DoubleToDate(time))
                                    .FormatWith(GeneralDateTimeFormatter);
        }

        /// <summary>
        /// Custom TimeSpan format strings never emit a sign, so "-" is added by hand for negative
        /// values. With no whole days, -90 minutes becomes "-01:30:00". Once Days is non-zero, the
        /// day count and the abbreviation literal come first, so 26 hours shows as 1, then the
        /// abbreviation, then 02:00:00. Any non-TimeSpan argument falls back to its ToString.
        /// </summary>
        private static string TimeSpanFormatterDelegate(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            TimeSpan value;
            if (arg is TimeSpan)
            {
                TimeSpan argValue = (TimeSpan) arg;
                value = argValue;
            }
            else
            {
                return arg.ToString();
            }

            if (value.Days != 0)
            {
                return (value < TimeSpan.Zero ? "-" : "") + value.ToString(TimeSpanDefaultFormat);
            }
            else
            {
                return (value < TimeSpan.Zero ? "-" : "") + value.ToString(TimeSpanHourMinuteSecondFormat);
            }
        }

        /// <summary>
        /// The sign and day handling match TimeSpanFormatterDelegate, but output stops at minutes,
        /// so seconds are cut off rather than rounded: 1 hour 30 minutes 59 seconds shows as 01:30.
        /// </summary>
        private static string TimeSpanFormatterDelegateMinutes(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            TimeSpan value;
            if (arg is TimeSpan)
            {
                TimeSpan argValue = (TimeSpan) arg;
                value = argValue;
            }
            else
            {
                return arg.ToString();
            }

            if (value.Days != 0)
            {
                return (value < TimeSpan.Zero ? "-" : "") + value.ToString("d\"" + TimeSpanFormatDayAbbreviation + "\"hh\\:mm");
            }
            else
            {
                return (value < TimeSpan.Zero ? "-" : "") + value.ToString("hh\\:mm");
            }
        }

        /// <summary>
        /// The scheme is the same with three fractional digits, so 1,500 milliseconds shows as
        /// 00:00:01.500, and anything below a millisecond is cut off.
        /// </summary>
        private static string TimeSpanFormatterDelegateMs(string format, object arg)
        {
            if (arg == null)
            {
                return null;
            }

            TimeSpan value;
            if (arg is TimeSpan)
            {
                TimeSpan argValue = (TimeSpan) arg;
                value = argValue;
            }
            else
            {
                return arg.ToString();
            }

            if (value.Days != 0)
            {
                return (value < TimeSpan.Zero ? "-" : "") + value.ToString("d\"" + TimeSpanFormatDayAbbreviation + "\"hh\\:mm\\:ss\\.fff");
            }
            else
            {
                return (value < TimeSpan.Zero ? "-" : "") + value.ToString("hh\\:mm\\:ss\\.fff");
            }
        }

        #region Nested type: MotionDetectionModeFormatterImpl

        /// <summary>
        /// The nullable enum goes through the generic DelegateFormatter. Null gives null, the four
        /// modes in Values get their localized text, and any other value falls back to
        /// Enum.ToString, which prints the member name or, for an undefined value, its number.
        /// </summary>
        private class MotionDetectionModeFormatterImpl : DelegateFormatter<MotionDetectorModes?>
        {
            public MotionDetectionModeFormatterImpl()
                : base(FormatFunc)
            {
            }

            private static string FormatFunc(MotionDetectorModes? motionDetectorModes)
            {
                if (motionDetectorModes == null)
                {
                    return null;
                }

                string value;
                return Values.TryGetValue(motionDetectorModes.Value, out value)
                           ? value
                           : motionDetectorModes.Value.ToString();
            }

            /// <summary>
            /// A mode missing from this table is not an error, because FormatFunc then prints the
            /// enum value instead.
            /// </summary>
            private static readonly IDictionary<MotionDetectorModes, string> Values = new Dictionary<MotionDetectorModes, string>
                                                                                {
                                                                                    {
                                                                                        MotionDetectorModes.Disabled,
                                                                                        Properties.Resources.Lookups_MotionDetectionModes_Disabled
                                                                                        },
                                                                                    {
                                                                                        MotionDetectorModes.Hardware,
                                                                                        Properties.Resources.Lookups_MotionDetectionModes_Hardware
                                                                                        },
                                                                                    {
                                                                                        MotionDetectorModes.SoftwareHA,
                                                                                        Properties.Resources.Lookups_MotionDetectionModes_SoftwareHA
                                                                                        },
                                                                                    {
                                                                                        MotionDetectorModes.SoftwareHP,
                                                                                        Properties.Resources.Lookups_MotionDetectionModes_SoftwareHP
                                                                                        },
                                                                                };
        }

        #endregion

        /// <summary>
        /// Static initializers finish before any delegate can run, so these texts are ready even
        /// though they are declared after the delegates that read them.
        /// </summary>
        public static readonly string ResourceDisplayNameFormatter_Default = Properties.Resources.ResourceDisplayNameFormatter_Default;
        public static readonly string ResourceDisplayNameFormatter_Missing = Properties.Resources.ResourceDisplayNameFormatter_Missing;
        public static readonly string FormatterCollection_ResolutionFormatterDelegate_Format = Properties.Resources.FormatterCollection_ResolutionFormatterDelegate_Format;
        public static readonly string ServerStorage_Default = Garvanex.Data.Properties.Resources.ServerStorage_Default;
        public static readonly string DisplayName_Unknown_ServerStorage = Properties.Resources.DisplayName_Unknown_ServerStorage;
        public static readonly string DeviceModelisplayNameFormatter_Missing = Properties.Resources.DeviceModelisplayNameFormatter_Missing;
        /// <summary>
        /// This must stay declared after TimeSpanFormatDayAbbreviation, because static initializers
        /// run in textual order. Declared earlier, it would read null, which concatenates as empty
        /// and leaves days without a label.
        /// </summary>
        public static readonly string TimeSpanDefaultFormat = "d\"" + TimeSpanFormatDayAbbreviation + "\"hh\\:mm\\:ss";
        public static readonly string TimeSpanHourMinuteSecondFormat = "hh\\:mm\\:ss";
    }
}
