using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    /// <summary>
    /// Backs the server's audit policy page. The page has no settings: it loads and saves nothing.
    /// </summary>
    public class AuditPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
    {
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
