using System.Drawing;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// The base of the pages of resources shown in a colour of their own (tags, subjects): the
    /// title (not blank) and the colour, stored as ARGB.
    /// </summary>
    public abstract class ColoredResourceDetailViewModel : GarvanexPageViewModel, ITitleProvider
    {
        private Color _color;
        private string _title;

        protected ColoredResourceDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color Color
        {
            get { return _color; }
            set { SetField2(ref _color, value); }
        }

        /// <summary>
        /// Takes the loaded title and colour, without counting them as edits.
        /// </summary>
        protected void LoadTitleAndColor(string title, int argbColor)
        {
            _title = title;
            _color = Color.FromArgb(argbColor);
        }
    }
}
