/*
 * Edits an external database resource. ExternalDatabaseDetailViewModel holds its title, connection
 * text, retention limits and enabled flag. It loads them from the server object, checks them with
 * validation rules and writes them back on save. Four commands pass the database id kept from Load
 * to server calls that set up the connection, test the database, repair it or reset it.
 * ExternalDatabaseView is the editor: it adds the details page through a factory that creates the
 * view and a new view model together, and then it sets the editor's own resource pages view model.
 */
using System.Windows.Forms;
using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;
using ExternalDatabaseType = CentralServer.ExternalDatabase.ExternalDatabaseType;

namespace Garvanex.Shell.Views.DetailViews.ExternalDatabase
{
    /// <summary>
    /// The details page of an external database: its title, kind and connection, how long its
    /// records are kept, and the server's database calls (set up the connection, check, mend or
    /// remake the schema).
    /// </summary>
    public class ExternalDatabaseDetailViewModel : ServerDatabasePageViewModel, ICSObjectPageViewModel, ITitleProvider
    {
        private string _title;
        private string _displayConnectionInfo;
        private int _maxDaysToKeep;
        private long _maxRecordsToKeep;
        private bool _isEnabled;
        /// <summary>
        /// _databaseId is set only by Load and is never tracked or saved, so the commands act on 0
        /// until a database has been loaded.
        /// </summary>
        private int _databaseId;

        public ExternalDatabaseDetailViewModel()
        {
            // The connection dialog is given the handle of the active form, cast to int, along
            // with the current title.
            this.SetCommand(x => x.SetupConnectionCommand, new HardCommand(() => CallServer(x => x.ShowExternalDatabaseConnectionProperties(_databaseId, (int)DialogUtils.GetActiveFormHandle(), Title))));
            // Each command sends one server call through CallServer, passing the stored database
            // id.
            this.SetCommand(x => x.TestDatabaseCommand, new HardCommand(() => CallServer(x => x.TestExternalDatabase(_databaseId))));
            this.SetCommand(x => x.RepairDatabaseCommand, new HardCommand(() => CallServer(x => x.RepairExternalDatabase(_databaseId))));
            this.SetCommand(x => x.ResetDatabaseCommand, new HardCommand(() => CallServer(x => x.ResetExternalDatabase(_databaseId))));

            // A blank or whitespace-only title is an error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat, ValidationSeverity.Error);
            // The message gives the range 0 to int.MaxValue. The check itself only rejects
            // negative values, because the upper bound is the type's own limit.
            AddValidationRule(() => MaxDaysToKeep, () => this, x => x.MaxDaysToKeep >= 0,
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, int.MaxValue), ValidationSeverity.Error);
            // The same rule as for days, for a long: negative values fail and the message names 0
            // to long.MaxValue.
            AddValidationRule(() => MaxRecordsToKeep, () => this, x => x.MaxRecordsToKeep >= 0,
                x => string.Format(Resources.Validation_FieldValueMustBeInRangeFormat, 0, long.MaxValue), ValidationSeverity.Error);
        }

        public ICommand SetupConnectionCommand { get; private set; }

        public ICommand TestDatabaseCommand { get; private set; }

        public ICommand RepairDatabaseCommand { get; private set; }

        public ICommand ResetDatabaseCommand { get; private set; }

        /// <summary>
        /// What the server keeps in the database: the video-analytics history, the one kind there is.
        /// </summary>
        public ExternalDatabaseType ExternalDatabaseType
        {
            // This getter always returns VaHistory, whatever database is loaded.
            get { return ExternalDatabaseType.VaHistory; }
        }

        /// <summary>
        /// The kind of database the connection reaches, which the connection set-up tells.
        /// </summary>
        public DatabaseType DatabaseType { get; private set; }

        public bool IsTitleEditable
        {
            get { return true; }
            // The setter does nothing, so IsTitleEditable is always true.
            set { }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set { SetField2(ref _title, value); }
        }

        /// <summary>
        /// The connection as the server reaches the database.
        /// </summary>
        [TrackChanges, NotifyPropertyChanged(false)]
        public string DisplayConnectionInfo
        {
            get { return _displayConnectionInfo; }
            set { SetField2(ref _displayConnectionInfo, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public int MaxDaysToKeep
        {
            get { return _maxDaysToKeep; }
            set { SetField2(ref _maxDaysToKeep, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public long MaxRecordsToKeep
        {
            get { return _maxRecordsToKeep; }
            set { SetField2(ref _maxRecordsToKeep, value); }
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetField2(ref _isEnabled, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var database = (CentralServer.ExternalDatabase)resource;
            // The id is kept apart from the tracked fields, so loading it never counts as an edit.
            _databaseId = database.Id;
            Title = database.Title;
            DisplayConnectionInfo = database.ConnectionString;
            MaxDaysToKeep = database.MaxDaysToKeep;
            MaxRecordsToKeep = database.MaxRecordsToKeep;
            IsEnabled = database.IsEnabled;
            // The loaded values become the baseline, so nothing shows as changed straight after
            // loading.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // Save writes only the five tracked fields; the id already belongs to the resource.
            var database = (CentralServer.ExternalDatabase)resource;
            database.Title = Title;
            database.ConnectionString = DisplayConnectionInfo;
            database.MaxDaysToKeep = MaxDaysToKeep;
            database.MaxRecordsToKeep = MaxRecordsToKeep;
            database.IsEnabled = IsEnabled;
        }
    }

    /// <summary>
    /// The editor of an external database.
    /// </summary>
    public class ExternalDatabaseView : CsObjectView
    {
        public ExternalDatabaseView()
        {
            // The factory makes a new view together with a new view model each time it is called.
            AddDetailsPage(ImageType.ExternalDatabase, () => new ExternalDatabaseDetailView { ViewModel = new ExternalDatabaseDetailViewModel(), Margin = new Padding(0) });
            ViewModel = new ResourcePagesViewModel<CentralServer.ExternalDatabase>();
        }
    }
}
