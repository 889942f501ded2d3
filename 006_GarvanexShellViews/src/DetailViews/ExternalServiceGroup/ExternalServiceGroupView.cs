/*
 * Edits an external service group, whose only field is its title. The page view model copies the
 * title in on Load and marks it as unchanged, checks that it is not blank, and copies it back on
 * Save. The editor adds a details page with the generic group texts and the group icon, then sets
 * the editor's resource pages view model.
 */
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.ExternalServiceGroup
{
    /// <summary>
    /// The details page of an external service group: its title.
    /// </summary>
    public class ExternalServiceGroupDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;

        public ExternalServiceGroupDetailViewModel()
        {
            // A blank or whitespace-only title is an error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Title = ((CentralServer.ExternalServiceGroup)resource).Title;
            // The title is reset after it is set, so loading never counts as an edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.ExternalServiceGroup)resource).Title = Title;
        }
    }

    /// <summary>
    /// The editor of an external service group.
    /// </summary>
    public class ExternalServiceGroupView : CsObjectView
    {
        public ExternalServiceGroupView()
        {
            // The factory builds a new view and a new view model each time it is called.
            AddPage(PageViewType.Details, ImageType.Group, Resources.GenericGroupView_Text,
                () => new ExternalServiceGroupDetailView { ViewModel = new ExternalServiceGroupDetailViewModel(), Margin = new Padding(0) },
                Resources.GenericGroupView_Caption);
            ViewModel = new ResourcePagesViewModel<CentralServer.ExternalServiceGroup>();
        }
    }
}
