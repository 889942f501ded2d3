/*
 * Edits a data source profile's title and the time-series database its records go to. The
 * constructor adds an error-level rule for each field and builds the command that picks a
 * TimeSeriesDatabase and writes its id into DatabaseId. Load copies both values from the profile,
 * then resets change tracking and updates state; Save writes them back.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// The details of a data source profile: its title and the time-series database its records
    /// go to, both required.
    /// </summary>
    public class DataSourceProfileDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        /// <summary>
        /// 0 stands for no selection, and the validation rule rejects it.
        /// </summary>
        private int _databaseId;

        public DataSourceProfileDetailViewModel()
        {
            // Null, empty and whitespace-only titles all fail, at Error severity.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            AddValidationRule(() => DatabaseId, () => this, x => x.DatabaseId != 0,
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            // The command reads the current DatabaseId and stores the chosen database's id through
            // the setter, so change tracking sees the pick like any other edit.
            this.SetCommand(x => x.SelectDatabaseCommand, Utils.CreateSelectResourceCommand<global::CentralServer.TimeSeriesDatabase>(() => DatabaseId, x => DatabaseId = x, false));
        }

        public ICommand SelectDatabaseCommand { get; private set; }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// The time-series database the profile's records go to; 0 while none is chosen.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public int DatabaseId
        {
            get { return _databaseId; }
            set { SetField2(ref _databaseId, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            // global:: is needed because inside this namespace the bare name DataSourceProfile
            // resolves to the namespace, not the CentralServer type. The cast throws for any other
            // resource.
            var profile = (global::CentralServer.DataSourceProfile)resource;
            Title = profile.Title;
            DatabaseId = profile.DatabaseId;
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            var profile = (global::CentralServer.DataSourceProfile)resource;
            // The title is saved untrimmed; the rule has already rejected titles that are entirely
            // blank.
            profile.Title = Title;
            profile.DatabaseId = DatabaseId;
        }
    }
}
