// Stand-in for the DevExpress buttons (DevExpress can't be had here): WinForms buttons that take their
// look from an appearance object.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        private BorderStyles _borderStyle;
        private ImageAlignToText _imageToTextAlignment;

        public SimpleButton()
        {
            Appearance.Changed += (sender, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        /// <summary>
        /// True paints the button's image in its fore colour.
        /// </summary>
        public DefaultBoolean AllowGlyphSkinning { get; set; } = DefaultBoolean.Default;

        /// <summary>
        /// Only stored here, and nothing in this stub reads it. In DevExpress it lets a
        /// LayoutControl size the button to its content.
        /// </summary>
        public bool AutoWidthInLayoutControl { get; set; }

        /// <summary>
        /// NoBorder gives a flat button without a border.
        /// </summary>
        public BorderStyles BorderStyle
        {
            get { return _borderStyle; }
            set
            {
                _borderStyle = value;
                FlatStyle = value == BorderStyles.NoBorder ? FlatStyle.Flat : FlatStyle.Standard;
                FlatAppearance.BorderSize = value == BorderStyles.NoBorder ? 0 : 1;
            }
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get { return _imageToTextAlignment; }
            set
            {
                _imageToTextAlignment = value;
                switch (value)
                {
                    case ImageAlignToText.LeftTop:
                    case ImageAlignToText.LeftCenter:
                    case ImageAlignToText.LeftBottom:
                        TextImageRelation = TextImageRelation.ImageBeforeText;
                        break;
                    case ImageAlignToText.RightTop:
                    case ImageAlignToText.RightCenter:
                    case ImageAlignToText.RightBottom:
                        TextImageRelation = TextImageRelation.TextBeforeImage;
                        break;
                    case ImageAlignToText.TopLeft:
                    case ImageAlignToText.TopCenter:
                    case ImageAlignToText.TopRight:
                        TextImageRelation = TextImageRelation.ImageAboveText;
                        break;
                    case ImageAlignToText.BottomLeft:
                    case ImageAlignToText.BottomCenter:
                    case ImageAlignToText.BottomRight:
                        TextImageRelation = TextImageRelation.TextAboveImage;
                        break;
                    default:
                        TextImageRelation = TextImageRelation.Overlay;
                        break;
                }
            }
        }

        public DefaultBoolean ShowFocusRectangle { get; set; } = DefaultBoolean.Default;

        protected override bool ShowFocusCues => ShowFocusRectangle != DefaultBoolean.False && base.ShowFocusCues;

        /// <summary>
        /// Runs only when Appearance raises Changed, so a later change to AllowGlyphSkinning is not
        /// applied until then. DevExpress repaints the glyph as soon as that option is set.
        /// </summary>
        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Image != null)
            {
                Image = AllowGlyphSkinning == DefaultBoolean.True ? ImageColorizer.GetColoredImage(Appearance.Image, ForeColor) : Appearance.Image;
            }
        }
    }

    /// <summary>
    /// A button with a drop-down arrow at its right, unless DropDownArrowStyle is Hide.
    /// </summary>
    public class DropDownButton : SimpleButton
    {
        private DropDownArrowStyle _dropDownArrowStyle;

        public DropDownArrowStyle DropDownArrowStyle
        {
            get { return _dropDownArrowStyle; }
            set { _dropDownArrowStyle = value; Invalidate(); }
        }

        /// <summary>
        /// Draws the same arrow for every style but Hide, with no split part, and nothing drops
        /// down on click, unlike the DevExpress drop-down button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (_dropDownArrowStyle == DropDownArrowStyle.Hide)
            {
                return;
            }
            int x = Width - 12;
            int y = Height / 2 - 1;
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
            }
        }
    }
}
