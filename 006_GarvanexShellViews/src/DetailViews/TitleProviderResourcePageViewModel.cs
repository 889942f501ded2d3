using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// A page that gives its editor's title. While the title is automatic (a new event or action)
    /// every update regenerates it from the page's values; once the user types a title it stays as
    /// typed.
    /// </summary>
    public abstract class TitleProviderResourcePageViewModel : GarvanexPageViewModel, ITitleProvider
    {
        private string _title;

        protected TitleProviderResourcePageViewModel()
        {
            Updating += (sender, e) =>
            {
                if (IsAutoTitle)
                {
                    _title = GenerateTitle();
                }
            };
        }

        /// <summary>
        /// Whether the title follows the page's values.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsAutoTitle { get; set; }

        /// <summary>
        /// The title as the user edits it: a typed title ends the automatic one.
        /// </summary>
        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set
            {
                if (value == _title)
                {
                    return;
                }

                IsAutoTitle = false;
                SetField2(ref _title, value);
            }
        }

        /// <summary>
        /// The title as the page sets it (the stored one on load); it leaves IsAutoTitle as it is.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string ViewTitle
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// The automatic title made from the page's values; by default the title stays as it is.
        /// </summary>
        protected virtual string GenerateTitle()
        {
            return _title;
        }
    }
}
