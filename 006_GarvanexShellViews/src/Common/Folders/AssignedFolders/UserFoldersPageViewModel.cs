using System.Collections.Generic;
using System.Linq;
using CentralServer;

namespace Garvanex.Shell.Views.Common.Folders.AssignedFolders
{
    /// <summary>
    /// The folders a user or user group may access (those whose <see cref="CentralServer.Folder.AssignedUsers"/>
    /// hold it). Granting or taking a folder updates the folder in the editor's update request, so
    /// a new group gets its folders in the same save.
    /// </summary>
    public class UserFoldersPageViewModel : ResourceSelectorViewModel
    {
        public override void Save(ICSObject resource, UpdateRequest request)
        {
            SaveIdLists(GetFolders(), x => x.AssignedUsers, resource, request);
        }

        protected override IEnumerable<IResource> GetCandidates()
        {
            return GetFolders();
        }

        protected override IEnumerable<int> GetSelectedIds()
        {
            return GetFolders().Where(x => x.AssignedUsers.Contains(Resource.Id)).Select(x => x.Id);
        }

        private static IEnumerable<CentralServer.Folder> GetFolders()
        {
            return Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Folder>().Values;
        }
    }
}
