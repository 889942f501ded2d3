using CentralServer;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// Base of an editor page that holds no fields of its own: it takes part in the editor's load
    /// and save and leaves the object as read.
    /// </summary>
    public abstract class PlainPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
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
