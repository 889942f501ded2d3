using System;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Base of the pages of a database the server writes to (an external database, the external
    /// audit): it runs the server's calls on that database and, when the server answers that the
    /// service is not available, keeps its answer as a warning.
    /// </summary>
    public abstract class ServerDatabasePageViewModel : GarvanexPageViewModel
    {
        /// <summary>
        /// The server's answer to the last call it could not serve; shown while the calls are not
        /// available.
        /// </summary>
        public string Warning { get; private set; }

        /// <summary>
        /// False once the server has answered that the service is not available.
        /// </summary>
        public bool IsServiceAvailable { get; private set; } = true;

        /// <summary>
        /// Runs one of the server's database calls; when the server can't make it, the page says
        /// why and the calls stay marked unavailable.
        /// </summary>
        protected void CallServer(Action<AdminSession> call)
        {
            try
            {
                Globals.CurrentSession.DataManager.Do(x =>
                {
                    call(x);
                    return true;
                });
            }
            catch (CSException ex)
            {
                if (ex.ErrorCode == Error.NotAvailable)
                {
                    IsServiceAvailable = false;
                    Warning = ex.Message;
                    Update();
                }

                DialogUtils.ShowError(ex.Message);
            }
        }
    }
}
