/*
 * Gives a control the look of a named style by setting its text colour, adding a font style to the
 * one the control already has, and growing its font size. TryGetLook turns the style into those
 * three values and Apply puts them on the control. DevExpress labels, buttons and editors get the
 * look on their appearance object, and any other control gets it on its own ForeColor and Font. A
 * style that TryGetLook does not list leaves the control exactly as it was.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Helpers.StyleControllers
{
    /// <summary>
    /// Gives a control the look of a named style: the text colour, weight and size. Styles that
    /// are not listed here keep the control's own look.
    /// </summary>
    public static class StyleController
    {
        private static readonly Color Gray = SystemColors.GrayText;
        private static readonly Color Alert = Color.Firebrick;
        private static readonly Color Warning = Color.DarkOrange;
        private static readonly Color Link = Color.RoyalBlue;
        private static readonly Color InfoColor = Color.SteelBlue;

        public static void Apply(Control control, Style style)
        {
            // When the style is unlisted, nothing is set and nothing is reset, so the control
            // keeps whatever look it had before.
            if (!TryGetLook(style, out var foreColor, out var fontStyle, out var sizeDelta))
            {
                return;
            }
            var appearance = GetAppearance(control);
            var baseFont = control.Font;
            // A new font is built only when the style adds bold or underline or changes the size,
            // so a colour-only style keeps the control's font. For example, Header on a 9pt
            // regular font gives 13pt bold, and Header3 on a 9pt bold font gives 11pt bold,
            // because the OR keeps the styles the font already has.
            var font = fontStyle == FontStyle.Regular && sizeDelta == 0
                ? null
                : new Font(baseFont.FontFamily, baseFont.Size + sizeDelta, baseFont.Style | fontStyle);
            // These controls draw with their appearance, so the look goes there and the control's
            // own ForeColor and Font are left as they are. The size is measured from control.Font,
            // which this path does not change, so applying Header again still gives 13pt.
            if (appearance != null)
            {
                if (!foreColor.IsEmpty)
                {
                    appearance.ForeColor = foreColor;
                }
                if (font != null)
                {
                    appearance.Font = font;
                }
                return;
            }
            // A plain control gets the look directly. Because its Font is replaced here, applying
            // Header twice grows a 9pt font to 13pt and then to 17pt.
            if (!foreColor.IsEmpty)
            {
                control.ForeColor = foreColor;
            }
            if (font != null)
            {
                control.Font = font;
            }
        }

        /// <summary>
        /// The appearance the stand-in's controls draw with, or null for a plain control.
        /// </summary>
        private static AppearanceObject GetAppearance(Control control)
        {
            switch (control)
            {
                case LabelControl label:
                    return label.Appearance;
                case SimpleButton button:
                    return button.Appearance;
                case BaseEdit edit:
                    return edit.Properties.Appearance;
                default:
                    return null;
            }
        }

        private static bool TryGetLook(Style style, out Color foreColor, out FontStyle fontStyle, out float sizeDelta)
        {
            // Color.Empty, Regular and 0 mean that the style changes nothing, and Apply reads them
            // that way.
            foreColor = Color.Empty;
            fontStyle = FontStyle.Regular;
            sizeDelta = 0;
            switch (style)
            {
                case Style.DescriptionGray:
                case Style.Notes:
                case Style.MinorColor:
                case Style.NamedPageDetailDescription:
                case Style.HelpControlLabel:
                case Style.Secondary:
                case Style.TextReadOnly:
                case Style.EditorReadOnly:
                case Style.Ignored:
                    foreColor = Gray;
                    return true;
                // Title styles are bold and 4 points larger, and Header3 is bold and 2 points
                // larger.
                case Style.Header:
                case Style.Title:
                case Style.NamedPageDetailTitle:
                    fontStyle = FontStyle.Bold;
                    sizeDelta = 4;
                    return true;
                case Style.Header3:
                    fontStyle = FontStyle.Bold;
                    sizeDelta = 2;
                    return true;
                case Style.Caption:
                case Style.Subtitle:
                case Style.TextBold:
                case Style.Group:
                case Style.ControlLabelHeader:
                case Style.NamedPageDetailCaption:
                case Style.PrimaryButton:
                case Style.Primary:
                case Style.Confirm:
                case Style.DetailedApplyButton:
                    fontStyle = FontStyle.Bold;
                    return true;
                case Style.LabelAlert:
                case Style.Failed:
                case Style.RequiredDark:
                case Style.RequiredLight:
                case Style.TextEditValue_ErrorToolTip:
                case Style.DeleteButton:
                    foreColor = Alert;
                    return true;
                case Style.LabelWarning:
                case Style.Warning_Backcolor:
                    foreColor = Warning;
                    return true;
                // Link styles are the only ones that set both a colour and a font style.
                case Style.HyperLink:
                case Style.ElementHyperlink:
                case Style.LinkButton:
                    foreColor = Link;
                    fontStyle = FontStyle.Underline;
                    return true;
                case Style.Info:
                    foreColor = InfoColor;
                    return true;
                default:
                    return false;
            }
        }
    }
}
