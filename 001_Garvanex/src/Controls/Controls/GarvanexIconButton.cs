/*
 * Builds three layers on one another. An icon button sizes itself around its image and can clip
 * itself to a rounded rectangle. An appearance object adds per-state images and reports each
 * change. A header button swaps its image by enabled, pressed and hover state. The header button
 * keeps mouse state in two flags, and on each state or appearance change it picks an image and
 * passes it to the base Image it hides.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A button that shows an icon, with a border as the program's other buttons: it sizes itself
    /// to the icon with Inflate pixels around it (plus its padding), and can have rounded corners.
    /// </summary>
    public class GarvanexIconButton : GarvanexSimpleButton
    {
        private int _inflate;
        private bool _isRounded;

        public ImageAlignToText ImageAlignToText
        {
            get { return ImageToTextAlignment; }
            set { ImageToTextAlignment = value; }
        }

        /// <summary>
        /// The space around the icon, on every side.
        /// </summary>
        [DefaultValue(0)]
        public int Inflate
        {
            get { return _inflate; }
            set
            {
                _inflate = value;
                // Lays out again so the size from GetPreferredSize can be applied.
                PerformLayout();
            }
        }

        [DefaultValue(false)]
        public bool IsRounded
        {
            get { return _isRounded; }
            set
            {
                _isRounded = value;
                UpdateRegion();
            }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            var image = Image;
            // With text or without an image the base size applies; only an image-only button is
            // sized here.
            if (image == null || !string.IsNullOrEmpty(Text))
            {
                return base.GetPreferredSize(proposedSize);
            }
            // For example, a 16×16 image with Inflate 4 and padding 2 on each side gives 16 + 8 +
            // 4 = 28 pixels each way.
            return new Size(image.Width + 2 * _inflate + Padding.Horizontal, image.Height + 2 * _inflate + Padding.Vertical);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The region is built from the current size, so it is rebuilt on every resize or the
            // rounded clip would keep the old bounds.
            UpdateRegion();
        }

        private void UpdateRegion()
        {
            if (!_isRounded)
            {
                Region = null;
                return;
            }
            // Each corner is an arc of an 8-pixel circle; the four arcs go clockwise from the top
            // left, and CloseFigure joins them with the straight edges.
            const int diameter = 8;
            using (var path = new GraphicsPath())
            {
                var bounds = new Rectangle(0, 0, Width, Height);
                path.AddArc(bounds.Left, bounds.Top, diameter, diameter, 180, 90);
                path.AddArc(bounds.Right - diameter, bounds.Top, diameter, diameter, 270, 90);
                path.AddArc(bounds.Right - diameter, bounds.Bottom - diameter, diameter, diameter, 0, 90);
                path.AddArc(bounds.Left, bounds.Bottom - diameter, diameter, diameter, 90, 90);
                path.CloseFigure();
                Region = new Region(path);
            }
        }
    }

    /// <summary>
    /// The look of a header icon button: its colours and its image in each state.
    /// </summary>
    public class IconButtonAppearance : AppearanceObject
    {
        private Image _hoverImage;
        private Image _pressedImage;
        private Image _disabledImage;

        public Image HoverImage
        {
            get { return _hoverImage; }
            // Each setter calls OnChanged so a handler of Changed, such as the header button's,
            // applies the look again.
            set { _hoverImage = value; OnChanged(); }
        }

        public Image PressedImage
        {
            get { return _pressedImage; }
            set { _pressedImage = value; OnChanged(); }
        }

        public Image DisabledImage
        {
            get { return _disabledImage; }
            set { _disabledImage = value; OnChanged(); }
        }
    }

    /// <summary>
    /// An icon button of a view header: it shows Appearance's hover, pressed and disabled
    /// images in those states, else its own image (Image, or Appearance.Image), with
    /// IndentBetweenImageAndText pixels between the image and its text.
    /// </summary>
    public class GarvanexNewHeaderIconButton : GarvanexIconButton
    {
        private bool _hover;
        private bool _pressed;
        private Image _image;

        public GarvanexNewHeaderIconButton()
        {
            Appearance.Changed += (sender, e) => ApplyLook();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new IconButtonAppearance Appearance { get; } = new IconButtonAppearance();

        /// <summary>
        /// Hides the base Image: the image given here is kept in _image, and the base Image gets
        /// only what ShowStateImage picks.
        /// </summary>
        public new Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                ShowStateImage();
            }
        }

        [DefaultValue(0)]
        public int IndentBetweenImageAndText
        {
            get { return Padding.Left; }
            // Stored as the left padding, which GetPreferredSize also counts.
            set { Padding = new Padding(value, Padding.Top, Padding.Right, Padding.Bottom); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            _hover = true;
            ShowStateImage();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            _hover = false;
            // Leaving clears pressed too, so a press dragged off the button does not leave the
            // pressed image shown.
            _pressed = false;
            ShowStateImage();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button shows the pressed image.
            _pressed = mevent.Button == MouseButtons.Left;
            ShowStateImage();
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            _pressed = false;
            ShowStateImage();
            base.OnMouseUp(mevent);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            ShowStateImage();
            base.OnEnabledChanged(e);
        }

        private void ApplyLook()
        {
            if (Appearance.Options.UseForeColor)
            {
                ForeColor = Appearance.ForeColor;
            }
            if (Appearance.Options.UseBackColor)
            {
                BackColor = Appearance.BackColor;
            }
            ShowStateImage();
        }

        private void ShowStateImage()
        {
            // Disabled wins over pressed, and pressed over hover; a missing or null state image
            // falls back to Image, then Appearance.Image.
            var image = !Enabled ? Appearance.DisabledImage
                : _pressed ? Appearance.PressedImage
                : _hover ? Appearance.HoverImage
                : null;
            var shown = image ?? _image ?? Appearance.Image;
            if (shown != null && AllowGlyphSkinning == DefaultBoolean.True)
            {
                // Tints the chosen image with the current ForeColor, which is why ApplyLook sets
                // ForeColor before calling this.
                shown = DevExpress.Utils.Drawing.ImageColorizer.GetColoredImage(shown, ForeColor);
            }
            base.Image = shown;
        }
    }
}
