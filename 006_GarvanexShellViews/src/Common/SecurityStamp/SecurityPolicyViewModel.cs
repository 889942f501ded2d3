using CentralServer;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common.SecurityStamp
{
    /// <summary>
    /// The security policy page of the central server. Nothing of the policy is known to the
    /// client yet, so the page holds no fields and never counts as changed.
    /// </summary>
    public class SecurityPolicyViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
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
