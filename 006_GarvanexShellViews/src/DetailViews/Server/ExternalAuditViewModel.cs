using CentralServer;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Validation;
using DatabaseType = Garvanex.Shell.Views.Common.ExternalDatabases.DatabaseType;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Backs the server's external audit page: the connection of the database the audit records
    /// are exported to, how long they are kept there, and whether the export is on. Setting up,
    /// testing and resetting the database are done by the server; when it answers that the
    /// service is not available, the page shows its answer as a warning.
    /// </summary>
    public class ExternalAuditViewModel : ServerDatabasePageViewModel, ICSObjectPageViewModel
    {
        private int _maxDaysToKeep;
        private long _maxRecordsToKeep;
        private bool _isEnabled;

        public ExternalAuditViewModel()
        {
            this.SetCommand(x => x.SetupConnectionCommand, new HardCommand(() => CallServer(x => x.ShowExternalAuditConnectionProperties((int)DialogUtils.GetActiveFormHandle(), Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalAudit))));
            this.SetCommand(x => x.TestDatabaseCommand, new HardCommand(() => CallServer(x => x.TestExternalAuditDatabase())));
            this.SetCommand(x => x.ResetDatabaseCommand, new HardCommand(() => CallServer(x => x.ResetExternalAuditDatabase())));

            AddValidationRule(() => MaxDaysToKeep, () => this, x => x.MaxDaysToKeep >= 0,
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, int.MaxValue), ValidationSeverity.Error);
            AddValidationRule(() => MaxRecordsToKeep, () => this, x => x.MaxRecordsToKeep >= 0,
                x => string.Format(Properties.Resources.Validation_FieldValueMustBeInRangeFormat, 0, long.MaxValue), ValidationSeverity.Error);
        }

        public ICommand SetupConnectionCommand { get; private set; }

        public ICommand TestDatabaseCommand { get; private set; }

        public ICommand ResetDatabaseCommand { get; private set; }

        /// <summary>
        /// The connection as set up on the server; empty until one is.
        /// </summary>
        public string DisplayConnectionInfo { get; set; }

        public DatabaseType DatabaseType { get; private set; }

        [TrackChanges]
        public int MaxDaysToKeep
        {
            get { return _maxDaysToKeep; }
            set { SetProperty2(ref _maxDaysToKeep, value, "MaxDaysToKeep"); }
        }

        [TrackChanges]
        public long MaxRecordsToKeep
        {
            get { return _maxRecordsToKeep; }
            set { SetProperty2(ref _maxRecordsToKeep, value, "MaxRecordsToKeep"); }
        }

        [TrackChanges]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set { SetProperty2(ref _isEnabled, value, "IsEnabled"); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }
}
