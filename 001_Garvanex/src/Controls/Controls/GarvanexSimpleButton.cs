using System.Drawing;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// A button that takes the program's styles.
    /// </summary>
    public class GarvanexSimpleButton : SimpleButton
    {
        private Image _image;
        private Size _imageSize;

        public GarvanexSimpleButton()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }

        /// <summary>
        /// The button's image, drawn at ImageSize when that is set.
        /// </summary>
        public new Image Image
        {
            get { return _image; }
            set
            {
                _image = value;
                ApplyImage();
            }
        }

        /// <summary>
        /// The size the image is drawn at; empty draws it at its own size.
        /// </summary>
        public Size ImageSize
        {
            get { return _imageSize; }
            set
            {
                _imageSize = value;
                ApplyImage();
            }
        }

        private void ApplyImage()
        {
            var shown = base.Image;
            base.Image = _image == null || _imageSize.IsEmpty || _image.Size == _imageSize ? _image : new Bitmap(_image, _imageSize);
            if (shown != null && shown != _image && shown != base.Image)
            {
                shown.Dispose();
            }
        }
    }

    /// <summary>
    /// A drop-down button that takes the program's styles.
    /// </summary>
    public class GarvanexDropDownButton : DropDownButton
    {
        public GarvanexDropDownButton()
        {
            GarvanexControlProperties = new GarvanexControlProperties(this);
        }

        public GarvanexControlProperties GarvanexControlProperties { get; }
    }
}
