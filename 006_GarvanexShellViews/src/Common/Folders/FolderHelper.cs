using System.Collections.Generic;
using System.Linq;

namespace Garvanex.Shell.Views.Common.Folders
{
    /// <summary>
    /// The folder tree as the editors need it: a folder's descendants, a folder's path, and a
    /// picker of one folder.
    /// </summary>
    public static class FolderHelper
    {
        /// <summary>
        /// The ids of every folder below the given one, at any depth.
        /// </summary>
        public static IEnumerable<int> GetDescendants(int folderId, IEnumerable<CentralServer.Folder> folders)
        {
            var children = folders.ToLookup(x => x.FolderId);
            var pending = new Stack<int>(new[] { folderId });
            while (pending.Count > 0)
            {
                foreach (var child in children[pending.Pop()].Where(x => x.Id != folderId))
                {
                    pending.Push(child.Id);
                    yield return child.Id;
                }
            }
        }

        /// <summary>
        /// The titles from the top folder down to the given one, joined by "\".
        /// </summary>
        public static string GetPath(CentralServer.Folder folder, IReadOnlyDictionary<int, CentralServer.Folder> folders)
        {
            var titles = new List<string>();
            var seen = new HashSet<int>();
            for (var current = folder; current != null && seen.Add(current.Id); )
            {
                titles.Insert(0, current.Title);
                folders.TryGetValue(current.FolderId, out current);
            }

            return string.Join("\\", titles);
        }

        /// <summary>
        /// Lets the user pick one of the folders, by path, starting at the given one. Returns true
        /// and the picked id when the user accepts a choice.
        /// </summary>
        public static bool SelectFolder(ref int folderId, IEnumerable<CentralServer.Folder> folders)
        {
            var all = Globals.CurrentSession.DataReader.Cache.GetReadOnlyEntityMap<CentralServer.Folder>();
            return Utils.ShowPicker(ref folderId, folders.Select(x => new Utils.ResourceItem(x.Id, GetPath(x, all))).OrderBy(x => x.Title).ToList());
        }
    }
}
