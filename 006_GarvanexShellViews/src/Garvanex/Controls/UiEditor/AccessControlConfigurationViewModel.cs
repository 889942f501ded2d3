using CentralServer;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Controls.UiEditor
{
    /// <summary>
    /// The access control configuration page of the central server. Nothing of the configuration
    /// is known to the client yet, so the page holds no fields and never counts as changed.
    /// </summary>
    public class AccessControlConfigurationViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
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
