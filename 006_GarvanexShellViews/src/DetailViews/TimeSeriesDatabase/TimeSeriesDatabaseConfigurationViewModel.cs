using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// The schema page of a time-series database: its tables and fields in
    /// <see cref="DbSchemaViewModel"/>.
    /// </summary>
    public class TimeSeriesDatabaseConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public DbSchemaViewModel DbSchemaViewModel { get; } = new DbSchemaViewModel();

        public void Load(ICSObject resource, ObjectResult response)
        {
            DbSchemaViewModel.Load((global::CentralServer.TimeSeriesDatabase)resource);
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            DbSchemaViewModel.Save((global::CentralServer.TimeSeriesDatabase)resource);
        }
    }
}
