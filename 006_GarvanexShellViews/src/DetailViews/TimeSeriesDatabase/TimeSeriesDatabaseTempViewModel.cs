/*
 * Holds a time-series database's configuration JSON for text editing, next to the client
 * configuration JSON. Load reads both and makes them the unchanged baseline. Save writes back only
 * ConfigJson.
 */
using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.TimeSeriesDatabase
{
    /// <summary>
    /// The configuration JSON of a time-series database, edited as text, beside the client
    /// configuration JSON the server writes (shown, never saved).
    /// </summary>
    public class TimeSeriesDatabaseTempViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private string _configJson;
        private string _clientConfigJson;

        [TrackChanges, NotifyPropertyChanged(false)]
        public string ConfigJson
        {
            get { return _configJson; }
            set { SetField2(ref _configJson, value); }
        }

        /// <summary>
        /// Unlike ConfigJson, this property has no TrackChanges attribute, and Save never writes
        /// it.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public string ClientConfigJson
        {
            get { return _clientConfigJson; }
            set { SetField2(ref _clientConfigJson, value); }
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            var database = (global::CentralServer.TimeSeriesDatabase)resource;
            ConfigJson = database.ConfigJson;
            ClientConfigJson = database.ClientConfigJson;
            ResetChanges();
            UpdateState();
        }

        /// <summary>
        /// Only ConfigJson goes back to the database; ClientConfigJson is not saved.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request)
        {
            ((global::CentralServer.TimeSeriesDatabase)resource).ConfigJson = ConfigJson;
        }
    }
}
