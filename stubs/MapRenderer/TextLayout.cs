// Stands in for the DirectWrite text layout of the native renderer: a text measured with GDI+.
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.D2D.Maps
{
    /// <summary>
    /// A text laid out in a font, with its size.
    /// </summary>
    public class TextLayout
    {
        public TextLayout(string text, Font font)
        {
            Text = text;
            Font = font;
            Size size = TextRenderer.MeasureText(text ?? string.Empty, font);
            Metrics = new TextMetrics(size.Width, size.Height);
        }

        public string Text { get; }

        public Font Font { get; }

        public TextMetrics Metrics { get; }
    }

    /// <summary>
    /// The size of a laid-out text in pixels.
    /// </summary>
    public struct TextMetrics
    {
        public TextMetrics(float width, float height)
        {
            Width = width;
            Height = height;
        }

        public float Width { get; }

        public float Height { get; }
    }
}
