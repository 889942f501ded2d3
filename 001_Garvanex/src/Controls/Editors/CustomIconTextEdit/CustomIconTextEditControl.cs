using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;

namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>
    /// Where an icon text edit shows its image beside the text. Default and Left put it before
    /// the text, Right after it, Center centres it in the edit with no text, None and Popup
    /// leave it out (the image shows elsewhere).
    /// </summary>
    public enum ImageHorizontalAlignment
    {
        Default,
        None,
        Left,
        Center,
        Right,
        Popup,
    }

    /// <summary>
    /// Text edit settings with an image beside the text.
    /// </summary>
    public class RepositoryItemCustomIconTextEdit : GarvanexRepositoryItemTextEdit
    {
        private Image _image;
        private ImageHorizontalAlignment _imageHorizontalAlignment;

        public Image Image
        {
            get { return _image; }
            set { Set(ref _image, value); }
        }

        [DefaultValue(ImageHorizontalAlignment.Default)]
        public ImageHorizontalAlignment ImageHorizontalAlignment
        {
            get { return _imageHorizontalAlignment; }
            set { Set(ref _imageHorizontalAlignment, value); }
        }
    }

    /// <summary>
    /// The icon text edit of the program's icon edit boxes.
    /// </summary>
    public class CustomIconTextEditControl : GarvanexIconTextEdit
    {
    }
}
