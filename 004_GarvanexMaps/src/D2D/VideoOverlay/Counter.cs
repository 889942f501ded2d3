using System;
using Point = System.Windows.Point;
using Size = System.Windows.Size;

namespace Garvanex.D2D.VideoOverlay
{
    /// <summary>
    /// A box over the video that shows a count, under its label when the label is on.
    /// </summary>
    public class Counter : VideoOverlayItem, ICloneable
    {
        public Counter()
        {
        }

        /// <summary>
        /// A copy for another scene; it belongs to no scene until added to one.
        /// </summary>
        public Counter(Counter other)
        {
            Title = other.Title;
            Location = other.Location;
            Size = other.Size;
            IsLabelSet = other.IsLabelSet;
            Label = other.Label;
            ForeColor = other.ForeColor;
            FontName = other.FontName;
            FontSize = other.FontSize;
        }

        /// <summary>
        /// The top left corner, in scene units.
        /// </summary>
        public Point Location { get; set; }

        public Size Size { get; set; }

        /// <summary>
        /// Whether the box shows a label line above the count.
        /// </summary>
        public bool IsLabelSet { get; set; }

        public string Label { get; set; }

        /// <summary>
        /// The text's colour; its alpha is the text's opacity.
        /// </summary>
        public SharpDX.Color ForeColor { get; set; } = SharpDX.Color.White;

        public string FontName { get; set; } = "Arial";

        /// <summary>
        /// In points.
        /// </summary>
        public float FontSize { get; set; } = 12;

        public virtual object Clone()
        {
            return new Counter(this);
        }

        /// <summary>
        /// The text drawn in the box: the label line when it is on, then the count.
        /// </summary>
        public virtual string GetDisplayText()
        {
            return IsLabelSet ? Label + Environment.NewLine + "#####" : "#####";
        }
    }
}
