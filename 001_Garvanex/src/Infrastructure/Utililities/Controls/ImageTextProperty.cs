using System;
using System.Drawing;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Infrastructure.Utililities.Controls
{
    /// <summary>
    /// A value shown as a text with an image (a picker button's caption): setting the value
    /// raises Updating, whose handler sets Text and Image from it.
    /// </summary>
    public class ImageTextProperty : PropertyChangedNotifier
    {
        private Image _image;
        private string _text;
        private object _value;

        public object Value
        {
            get { return _value; }
            set
            {
                _value = value;
                OnUpdating();
                OnPropertyChanged(nameof(Value));
            }
        }

        public string Text
        {
            get { return _text; }
            set
            {
                if (SetField(ref _text, value))
                {
                    OnPropertyChanged(nameof(Text));
                }
            }
        }

        public Image Image
        {
            get { return _image; }
            set
            {
                if (SetField(ref _image, value))
                {
                    OnPropertyChanged(nameof(Image));
                }
            }
        }

        public event EventHandler Updating;

        /// <summary>
        /// Sets the value (and so its text and image) as the starting one.
        /// </summary>
        public void Reset(object value)
        {
            Value = value;
        }

        private void OnUpdating()
        {
            Updating?.Invoke(this, EventArgs.Empty);
        }
    }
}
