/*
 * Supplies data channels from the configuration database with a single Details page, and keeps the
 * lookup caches fresh before loading.
 */
using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    public class DataChannelViewModel : ResourceViewModel<global::CentralServer.DataChannel>
    {
        /* Behaviors */

        public DataChannelViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        /* Callbacks */

        protected override void BeforeLoad()
        {
            // Refreshes the data source and recording configuration caches before loading.
            Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.DataSource, CSObjectTypes.ReadableRecordingConfiguration }, DatabaseType.Configuration);
        }

        protected override global::CentralServer.DataChannel GetNewItem()
        {
            var result = base.GetNewItem();
            // Every new channel gets a fresh GUID here, because the detail view model only
            // displays SourceGuid and Save never writes it.
            result.SourceGuid = Guid.NewGuid();
            return result;
        }
    }
}
