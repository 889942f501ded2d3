using System.Drawing;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Controls.NavBar
{
    /// <summary>
    /// What nav bar groups and items share: caption, image, visibility and caption colour, each
    /// raising PropertyChanged so the manager updates the nav bar.
    /// </summary>
    public abstract class NavBarObjectViewModel : ViewModel
    {
        private string _text;
        private Image _image;
        private bool _isVisible = true;
        private Color? _foreColor;

        public string Text
        {
            get { return _text; }
            set { SetProperty(ref _text, value); }
        }

        public Image Image
        {
            get { return _image; }
            set { SetProperty(ref _image, value); }
        }

        public bool IsVisible
        {
            get { return _isVisible; }
            set { SetProperty(ref _isVisible, value); }
        }

        public Color? ForeColor
        {
            get { return _foreColor; }
            set { SetProperty(ref _foreColor, value); }
        }
    }
}
