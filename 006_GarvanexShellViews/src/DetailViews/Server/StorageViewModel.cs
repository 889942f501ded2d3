using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using Garvanex.Shell.Views.DetailViews.Storage;
using Garvanex.Views;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Backs the server's storage page: the archive deletion and detailed archive access
    /// intervals (shown when the installation's policies came with the server), and the
    /// directories of the server's storages, edited in the window its button opens.
    /// </summary>
    public class StorageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private CentralServer.Server _resource = new CentralServer.Server();
        private bool _isArchiveDeletionEnabled;
        private int _interval = 1;
        private IntervalUnit _intervalUnit = IntervalUnit.Days;
        private bool _isDetailedArchiveAccessEnabled;
        private int _detailedInterval = 1;
        private IntervalUnit _detailedIntervalUnit = IntervalUnit.Days;

        public StorageViewModel()
        {
            IntervalUnits = new List<IntervalUnit> { IntervalUnit.Days, IntervalUnit.Hours, IntervalUnit.Minutes };
            DetailedArchiveIntervalUnits = new List<IntervalUnit> { IntervalUnit.Days, IntervalUnit.Hours, IntervalUnit.Minutes };
            this.SetCommand(x => x.OpenStoragePropertiesCommand, new HardCommand(ExecuteOpenStoragePropertiesCommand));

            // An interval is checked only while its option is on; it must be at least one unit.
            AddValidationRule(() => Interval, () => this, x => !x.IsArchiveDeletionEnabled || x.Interval >= 1,
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 1, int.MaxValue), ValidationSeverity.Error);
            DirectoriesPage = new DirectoriesPageViewModel(this);
            // Directories added, changed or deleted count as changes of the page.
            RegisterGetIsChangedDelegate(() =>
            {
                DirectoriesPage.DetectChanges();
                return DirectoriesPage.IsChanged;
            });

            AddValidationRule(() => DetailedInterval, () => this, x => !x.IsDetailedArchiveAccessEnabled || x.DetailedInterval >= 1,
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 1, int.MaxValue), ValidationSeverity.Error);
        }

        public List<IntervalUnit> IntervalUnits { get; }

        public List<IntervalUnit> DetailedArchiveIntervalUnits { get; }

        public ICommand OpenStoragePropertiesCommand { get; private set; }

        /// <summary>
        /// Whether the installation's policies were read with the server; the interval options
        /// show only then.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasPolicy { get; private set; }

        /// <summary>
        /// The storage directories as the error holder beside the settings button shows them;
        /// the server's own settings window keeps them, so the page holds none.
        /// </summary>
        public string Directories { get; private set; }

        /// <summary>
        /// The directories of the server's storages.
        /// </summary>
        public DirectoriesPageViewModel DirectoriesPage { get; private set; }

        /// <summary>
        /// The server whose storage the page edits.
        /// </summary>
        public CentralServer.Server Server => _resource;

        /// <summary>
        /// The connection the server is reached through.
        /// </summary>
        public GarvanexConnection Connection => Globals.CurrentSession.Connection;

        /// <summary>
        /// The context a storage of this server is picked or created in.
        /// </summary>
        public ResourceContext ResourceContext => new ResourceContext { Server = _resource };

        /// <summary>
        /// Raised when the server's storages may have been created or changed (in the storage
        /// selector), so that what shows them reads them again.
        /// </summary>
        public event EventHandler StoragesChanged;

        [TrackChanges]
        public bool IsArchiveDeletionEnabled
        {
            get { return _isArchiveDeletionEnabled; }
            set { SetProperty2(ref _isArchiveDeletionEnabled, value, "IsArchiveDeletionEnabled"); }
        }

        [TrackChanges]
        public int Interval
        {
            get { return _interval; }
            set { SetProperty2(ref _interval, value, "Interval"); }
        }

        [TrackChanges]
        public IntervalUnit IntervalUnit
        {
            get { return _intervalUnit; }
            set { SetProperty2(ref _intervalUnit, value, "IntervalUnit"); }
        }

        [TrackChanges]
        public bool IsDetailedArchiveAccessEnabled
        {
            get { return _isDetailedArchiveAccessEnabled; }
            set { SetProperty2(ref _isDetailedArchiveAccessEnabled, value, "IsDetailedArchiveAccessEnabled"); }
        }

        [TrackChanges]
        public int DetailedInterval
        {
            get { return _detailedInterval; }
            set { SetProperty2(ref _detailedInterval, value, "DetailedInterval"); }
        }

        [TrackChanges]
        public IntervalUnit DetailedIntervalUnit
        {
            get { return _detailedIntervalUnit; }
            set { SetProperty2(ref _detailedIntervalUnit, value, "DetailedIntervalUnit"); }
        }

        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.ObjectTypes.Add(CSObjectTypes.StorageDirectory);
        }

        public void RaiseStoragesChanged()
        {
            StoragesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// The server's storages, as the session last read them.
        /// </summary>
        public IEnumerable<CentralServer.ServerStorage> GetStorages()
        {
            return Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.ServerStorage>().Values
                .Where(x => x.ServerId == _resource.Id).OrderBy(x => x.Id);
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = (CentralServer.Server)resource;
            DirectoriesPage.Load(response?.GetCsObjects<StorageDirectory>().Where(x => x.ServerId == _resource.Id) ?? Enumerable.Empty<StorageDirectory>());
            var policies = (ParentViewModel as ServerViewModel)?.Policies;
            HasPolicy = policies != null;
            if (policies != null)
            {
                // A zero interval means the option is off; the count and unit then keep their defaults.
                _isArchiveDeletionEnabled = policies.ArchiveDeletionInterval > TimeSpan.Zero;
                if (_isArchiveDeletionEnabled)
                {
                    IntervalUnitHelpers.DetermineInterval((int)policies.ArchiveDeletionInterval.TotalSeconds, IntervalUnits, out _interval, out _intervalUnit);
                }

                _isDetailedArchiveAccessEnabled = policies.DetailedArchiveAccessInterval > TimeSpan.Zero;
                if (_isDetailedArchiveAccessEnabled)
                {
                    IntervalUnitHelpers.DetermineInterval((int)policies.DetailedArchiveAccessInterval.TotalSeconds, DetailedArchiveIntervalUnits, out _detailedInterval, out _detailedIntervalUnit);
                }
            }

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            DirectoriesPage.Save(request);
            var server = ParentViewModel as ServerViewModel;
            var policies = server?.Policies;
            if (policies != null)
            {
                policies.ArchiveDeletionInterval = IsArchiveDeletionEnabled ? TimeSpan.FromSeconds(IntervalUnitHelpers.GetIntervalSeconds(Interval, IntervalUnit)) : TimeSpan.Zero;
                policies.DetailedArchiveAccessInterval = IsDetailedArchiveAccessEnabled ? TimeSpan.FromSeconds(IntervalUnitHelpers.GetIntervalSeconds(DetailedInterval, DetailedIntervalUnit)) : TimeSpan.Zero;
                server.AddPolicies(request);
            }
        }

        /// <summary>
        /// Shows the directories of the server's storages in a window; what is changed there is
        /// saved with the server.
        /// </summary>
        private void ExecuteOpenStoragePropertiesCommand()
        {
            DialogUtils.ShowDialogView(new ViewWrapper
            {
                View = new DirectoriesPageView { ViewModel = DirectoriesPage },
                Caption = Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Storage,
                ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons
            });
        }
    }
}
