using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Backs the server's authentication policy page: whether two-factor authentication is on.
    /// The server's editor asks for a confirmation code when a save turns it on.
    /// </summary>
    public class AuthenticationPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private bool _enabled;

        /// <summary>
        /// Whether two-factor authentication is on; its loaded value is kept as the original one.
        /// </summary>
        [TrackChanges]
        public bool Enabled
        {
            get { return _enabled; }
            set { SetProperty2(ref _enabled, value, "Enabled"); }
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
