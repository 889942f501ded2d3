using System;
using System.Drawing;

namespace Garvanex.Infrastructure.Utililities
{
    public static class ColorTools
    {
        /// <summary>
        /// Makes the colour lighter (factor above 0, towards white) or darker (below 0, towards
        /// black); the factor runs from -1 to 1 and alpha is kept.
        /// </summary>
        public static Color ChangeColorBrightness(this Color color, float factor)
        {
            float red = color.R, green = color.G, blue = color.B;
            if (factor < 0)
            {
                factor = 1 + Math.Max(factor, -1);
                red *= factor;
                green *= factor;
                blue *= factor;
            }
            else
            {
                factor = Math.Min(factor, 1);
                red += (255 - red) * factor;
                green += (255 - green) * factor;
                blue += (255 - blue) * factor;
            }
            return Color.FromArgb(color.A, (int)red, (int)green, (int)blue);
        }

        /// <summary>
        /// Mixes two colours channel by channel, alpha included: amount 0 gives the first colour,
        /// 1 the second.
        /// </summary>
        public static Color Blend(Color color, Color backColor, float amount)
        {
            int Mix(int a, int b) => (int)Math.Round(a + (b - a) * amount);
            return Color.FromArgb(Mix(color.A, backColor.A), Mix(color.R, backColor.R), Mix(color.G, backColor.G), Mix(color.B, backColor.B));
        }

        /// <summary>
        /// The colour as it looks over white, made opaque; an empty colour stays empty.
        /// </summary>
        public static Color RemoveAlpha(Color color)
        {
            if (color.IsEmpty || color.A == 255)
            {
                return color;
            }
            float alpha = color.A / 255f;
            int Over(int channel) => (int)Math.Round(channel * alpha + 255 * (1 - alpha));
            return Color.FromArgb(Over(color.R), Over(color.G), Over(color.B));
        }

        /// <summary>
        /// The colour whose bits are RGBA: red in the highest byte, alpha in the lowest.
        /// </summary>
        public static Color FromRgba(uint rgba)
        {
            return Color.FromArgb((int)(rgba & 0xFF), (int)(rgba >> 24), (int)((rgba >> 16) & 0xFF), (int)((rgba >> 8) & 0xFF));
        }

        /// <summary>
        /// The colour as RGBA bits, the reverse of <see cref="FromRgba"/>.
        /// </summary>
        public static uint ToRgba(this Color color)
        {
            return ((uint)color.R << 24) | ((uint)color.G << 16) | ((uint)color.B << 8) | color.A;
        }

        /// <summary>
        /// The named colour (not a system colour) with the same value, so an editor shows its
        /// name; the colour itself when none matches.
        /// </summary>
        public static Color ToNamedColor(this Color color)
        {
            foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
            {
                var named = Color.FromKnownColor(known);
                if (!named.IsSystemColor && named.ToArgb() == color.ToArgb())
                {
                    return named;
                }
            }
            return color;
        }
    }
}