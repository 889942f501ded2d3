/*
 * Edits a geographic map, whose only field is its title. Load copies the title from the map and
 * marks it as unchanged, and Save writes it back. A blank title is an error with a message
 * specific to maps.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    /// <summary>
    /// The details page of a geographic map: its title.
    /// </summary>
    public class MapDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;

        public MapDetailViewModel()
        {
            // A null, empty or whitespace-only title fails with the map-specific message.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                              x => Resources.MapDetailViewModel_TitleField_Error, ValidationSeverity.Error);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Title = ((CentralServer.GeoMap)resource).Title;
            // Resetting after the title is set keeps the loaded value from counting as an edit.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((CentralServer.GeoMap)resource).Title = Title;
        }
    }
}
