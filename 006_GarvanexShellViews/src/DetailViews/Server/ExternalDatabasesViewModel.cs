/*
 * Edits the history database id of a CentralServer.Server. Load clones the given server, copies
 * its id into VAHistoryDatabaseId and resets change tracking. After that the command or the user
 * changes the property, and Save writes it back to the server object it is given.
 */
using System;

using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

using CentralServer;
using Garvanex.Data;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ExternalDatabasesViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        /// <summary>
        /// This starts as an empty Server, so the command has a context to pass even if it runs
        /// before Load.
        /// </summary>
        private CentralServer.Server _resource = new CentralServer.Server();
        
        public ExternalDatabasesViewModel()
        {
            this.SetCommand(x => x.ChangeVaHistoryDatabaseIdCommand, new HardCommand(ExecuteChangeVaHistoryDatabaseIdCommand));
        }

        #region Command Properties
        public ICommand ChangeVaHistoryDatabaseIdCommand { get; private set; }

        [NotifyPropertyChanged(false), TrackChanges]
        public int VAHistoryDatabaseId { get; set; }
        #endregion

        #region ICSObjectPageViewModel
        public void Load(ICSObject resource, ObjectResult response)
        {
            // Working on a clone keeps the caller's object unchanged until Save writes to it.
            _resource = (CentralServer.Server)((ICloneable)resource).Clone();

            VAHistoryDatabaseId = _resource.VAHistoryDatabaseId;

            // Resetting after the assignment makes the loaded id the baseline, so it does not
            // count as a user change.
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            // When handed its own working copy the edited value is written to it directly.
            if(Object.ReferenceEquals(resource, _resource))
            {
                _resource.VAHistoryDatabaseId = VAHistoryDatabaseId;
                return;
            }

			// Any resource that is not a CentralServer.Server fails here with an
			// InvalidCastException.
			CentralServer.Server target = (CentralServer.Server)resource;

            target.VAHistoryDatabaseId = VAHistoryDatabaseId;
        }
        #endregion

        #region ICommand delegates
        private void ExecuteChangeVaHistoryDatabaseIdCommand()
        {
            // The id is copied into a local because the selector takes it by ref. The property is
            // only changed when the selector returns true.
            var databaseId = VAHistoryDatabaseId;
            if (Common.Utils.SelectExternalDatabase(
                ref databaseId,
                CentralServer.ExternalDatabase.ExternalDatabaseType.VaHistory,
                true,
                new ResourceContext() {Server = _resource},
                true))
            {
                VAHistoryDatabaseId = databaseId;
            }
            // This runs whether or not a database was picked.
            Update();
        }
        #endregion
    }
}
