using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
    /// <summary>
    /// Backs the calendar details page: the calendar's title, which must contain a non-whitespace
    /// character.
    /// </summary>
    public class UserCalendarDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;

        public UserCalendarDetailViewModel()
        {
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat),
                              ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Title = ((CentralServer.UserCalendar)resource).Title;
            // Reset after the fields are filled, so the loaded values don't count as edits.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.UserCalendar)resource).Title = Title;
        }
    }
}
