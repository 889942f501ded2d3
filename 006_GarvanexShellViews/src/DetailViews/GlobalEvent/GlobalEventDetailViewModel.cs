/*
 * Edits a global event, whose only field is its title. The title is copied in on Load and marked
 * as unchanged, checked by one validation rule, and copied back to the same object on Save. Both
 * Load and Save cast the resource to GlobalEvent.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    /// <summary>
    /// The global event's details page: its title, which must not be blank.
    /// </summary>
    public class GlobalEventDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;

        public GlobalEventDetailViewModel()
        {
            // A title that is null, empty or only whitespace is reported as an error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat,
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
            Title = ((CentralServer.GlobalEvent)resource).Title;
            // The loaded title is the baseline, not a user edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.GlobalEvent)resource).Title = Title;
        }
    }
}
