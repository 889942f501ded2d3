using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server.OAuth
{
    /// <summary>
    /// Backs the server's connections page. The page holds no settings of its own yet: it loads and saves
    /// nothing.
    /// </summary>
    public class ServerConnectionViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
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
