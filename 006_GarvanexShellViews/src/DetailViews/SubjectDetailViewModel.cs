/*
 * Edits one recognition subject of type T: title and colour through the base class, plus pattern
 * and mask. Load fills the view model from the subject and sets the result as the baseline for
 * tracked changes. Save writes the values back onto the same kind of object. A pattern that is
 * blank or only spaces fails validation.
 */
using System.Drawing;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Edits one recognition subject of kind T: its title and pattern (neither blank), colour
    /// and whether the pattern is a mask. Load copies them in, Save writes them back.
    /// </summary>
    public class SubjectDetailViewModel<T> : ColoredResourceDetailViewModel, ICSObjectPageViewModel where T : Subject
    {
        private bool _mask;
        private string _pattern;

        public SubjectDetailViewModel()
        {
            AddValidationRule(() => Pattern, () => this, x => !string.IsNullOrWhiteSpace(x.Pattern),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public string Pattern
        {
            get { return _pattern; }
            set { SetField2(ref _pattern, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool Mask
        {
            get { return _mask; }
            set { SetField2(ref _mask, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var subject = (T)resource;
            LoadTitleAndColor(subject.Title, subject.ArgbColor);
            // The fields are set directly, not through the properties, so SetField2 does not run
            // for loaded values. ResetChanges then makes these values the baseline, and
            // UpdateState refreshes the state once.
            _pattern = subject.Pattern;
            _mask = subject.Mask;

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var subject = (T)resource;
            subject.Title = Title;
            // The colour is stored as a packed ARGB int.
            subject.ArgbColor = Color.ToArgb();
            subject.Pattern = Pattern;
            subject.Mask = Mask;
        }
    }
}
