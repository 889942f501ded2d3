/*
 * Holds the auth-providers page state for one server. Load keeps a clone of the server and reads
 * how many OAuth2 auth providers the session's configuration cache holds. The configure command
 * opens provider selection for that cloned server, then reads the count again so the bound view
 * shows the new number.
 */
namespace Garvanex.Shell.Views.DetailViews.Server
{
    using System;

    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Data;
    using Garvanex.Shell.Views.Common;

    using DataContracts = CentralServer;
    using System.Windows.Forms;

    public class AuthProvidersViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        #region Private members

        /// <summary>
        /// Copy made in Load and handed to the provider selection as the resource context; it is
        /// null until Load runs.
        /// </summary>
        private CentralServer.Server _resource;

        #endregion

        #region Constructors

        public AuthProvidersViewModel()
        {
            // The can-execute delegate returns true unconditionally, so the command carries no
            // enabling condition of its own.
            this.SetCommand(x => x.ConfigureProvidersCommand, new HardCommand(this.ExecuteConfigureAuthProvidersCommand, this.CanExecuteConfigureAuthNotificationsCommand));
        }

        #endregion

        #region Public properties        

        [NotifyPropertyChanged(false)]
        public int Providers { get; private set; }

        public ICommand ConfigureProvidersCommand { get; set; }

        public void Load(DataContracts.ICSObject resource, DataContracts.ObjectResult response)
        {
            // The explicit cast throws if resource is not ICloneable or if its clone is not a
            // CentralServer.Server.
            this._resource = (CentralServer.Server)((ICloneable)resource).Clone();

            this.Providers = Globals.CurrentSession.DataReader.GetCache<CentralServer.OAuth2AuthProvider>(DataContracts.DatabaseType.Configuration).Count;

            this.ResetChanges();
            this.UpdateState();
        }

        public void Save(DataContracts.ICSObject resource, DataContracts.UpdateRequest request)
        {
        }

        #endregion

        #region Private methods

        private bool CanExecuteConfigureAuthNotificationsCommand()
        {
            return true;
        }

        private void ExecuteConfigureAuthProvidersCommand()
        {
            // Passed by ref, but its value after the call is not read here.
            int selected = 0;

            Utils.SelectAuthProvider(ref selected, new ResourceContext {Server = this._resource}, true);

            // Read again after the selection closes, because providers may have been added or
            // removed meanwhile.
            this.Providers = Globals.CurrentSession.DataReader.GetCache<CentralServer.OAuth2AuthProvider>(DataContracts.DatabaseType.Configuration).Count;

            this.Update();
        }

        #endregion
    }
}
