using System;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// A page that gives its editor's title. While <see cref="IsAutoTitle"/> is on (a new object
    /// whose title the user has not typed), every update of the page writes the title that
    /// <see cref="GenerateTitle"/> builds from the page's fields; typing a title turns it off.
    /// </summary>
    public abstract class TitleProviderResourcePageViewModel : GarvanexPageViewModel, ITitleProvider
    {
        private string _title;

        protected TitleProviderResourcePageViewModel()
        {
            Updating += TitleProviderResourcePageViewModel_Updating;
        }

        /// <summary>
        /// Whether the title follows the page's fields.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsAutoTitle { get; set; }

        /// <summary>
        /// The title as the user edits it; setting a different title stops the automatic one.
        /// </summary>
        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title != value)
                {
                    IsAutoTitle = false;
                }

                SetProperty2(ref _title, value);
            }
        }

        /// <summary>
        /// The title as loaded or generated, set without touching <see cref="IsAutoTitle"/>.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string ViewTitle
        {
            get { return _title; }
            set { SetProperty2(ref _title, value, nameof(Title)); }
        }

        /// <summary>
        /// The title built from the page's fields; the current title by default.
        /// </summary>
        protected virtual string GenerateTitle()
        {
            return _title;
        }

        private void TitleProviderResourcePageViewModel_Updating(object sender, EventArgs e)
        {
            if (IsAutoTitle)
            {
                ViewTitle = GenerateTitle();
            }
        }
    }
}
