using System;
using System.Collections.Generic;
using System.Drawing;
using Garvanex.Infrastructure.Tools.Formatters;

namespace Garvanex.Controls
{
    /// <summary>
    /// What every view of the program shares; the program's start fills it.
    /// </summary>
    public static class UiGlobals
    {
        /// <summary>
        /// The icon of dialog windows; with none they show the system's.
        /// </summary>
        public static System.Drawing.Icon DefaultDialogIcon { get; set; }

        public static ImageStore ImageStore16 { get; set; }

        public static ImageStore ImageStore32 { get; set; }

        /// <summary>
        /// The small animated image shown while something loads.
        /// </summary>
        public static Image LoadingImage16 { get; set; }

        /// <summary>
        /// Custom icons (of buttons, web pages, groups) by their icon id, as loaded from the
        /// server.
        /// </summary>
        public static IDictionary<string, Bitmap> BitmapCache { get; } = new Dictionary<string, Bitmap>();

        /// <summary>
        /// The program's formatters (the shell's FormatterCollection).
        /// </summary>
        public static IFormatterCollection FormaterCollection { get; set; }

        /// <summary>
        /// The text colour of disabled items that the controls draw themselves.
        /// </summary>
        public static Color DisabledTextColor { get; } = SystemColors.GrayText;

        /// <summary>
        /// The colours of warning and critical notification badges.
        /// </summary>
        public static Color WarningNotificationColor { get; } = Color.FromArgb(242, 153, 0);

        public static Color CriticalNotificationColor { get; } = Color.FromArgb(214, 40, 40);

        /// <summary>
        /// How lists sort texts.
        /// </summary>
        public static class Comparers
        {
            /// <summary>
            /// By the current culture, ignoring case.
            /// </summary>
            public static StringComparer DefaultStringComparer { get; } = StringComparer.CurrentCultureIgnoreCase;

            /// <summary>
            /// As DefaultStringComparer, but runs of digits compare by their number ("Camera 2"
            /// before "Camera 10").
            /// </summary>
            public static NaturalStringComparer NaturalStringComparer { get; } = new NaturalStringComparer();
        }
    }
}
