using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// A page that picks resources for the edited object: the picked ones on one side, the others
    /// that may be picked on the other. It counts as changed while the picked set differs from the
    /// loaded one.
    /// </summary>
    public abstract class ResourceSelectorViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ISelector
    {
        private HashSet<int> _loadedIds = new HashSet<int>();

        protected ResourceSelectorViewModel()
        {
            RegisterGetIsChangedDelegate(() => !_loadedIds.SetEquals(SelectedItems.Select(x => x.Id)));
        }

        public BindingList<IResource> SelectedItems { get; } = new BindingList<IResource>();

        public BindingList<IResource> AvailableItems { get; } = new BindingList<IResource>();

        protected ICSObject Resource { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Resource = resource;
            var candidates = GetCandidates().OrderBy(x => x.Title).ToList();
            var selectedIds = new HashSet<int>(GetSelectedIds());
            SelectedItems.Clear();
            AvailableItems.Clear();
            foreach (var candidate in candidates)
            {
                (selectedIds.Contains(candidate.Id) ? SelectedItems : AvailableItems).Add(candidate);
            }

            _loadedIds = new HashSet<int>(SelectedItems.Select(x => x.Id));
            ResetChanges();
            UpdateState();
        }

        public abstract void Save(ICSObject resource, UpdateRequest request);

        /// <summary>
        /// Picks the resource with the given id, when it may be picked.
        /// </summary>
        public void Select(int id)
        {
            Move(AvailableItems, SelectedItems, id);
        }

        public void Unselect(int id)
        {
            Move(SelectedItems, AvailableItems, id);
        }

        /// <summary>
        /// The ids picked when the page loaded.
        /// </summary>
        protected IReadOnlyCollection<int> LoadedIds => _loadedIds;

        /// <summary>
        /// The resources that may be picked.
        /// </summary>
        protected abstract IEnumerable<IResource> GetCandidates();

        /// <summary>
        /// The ids of the resources picked for the loaded object.
        /// </summary>
        protected abstract IEnumerable<int> GetSelectedIds();

        /// <summary>
        /// Saves the picks kept in the picked objects' id lists (a group's members, a folder's
        /// users): each picked object whose pick changed gets the edited object's id put in or
        /// taken out, and goes into the request.
        /// </summary>
        protected void SaveIdLists<T>(IEnumerable<T> candidates, Func<T, IList<int>> getIds, ICSObject resource, UpdateRequest request) where T : ICSObject
        {
            var selected = new HashSet<int>(SelectedItems.Select(x => x.Id));
            foreach (var candidate in candidates.Where(x => selected.Contains(x.Id) != LoadedIds.Contains(x.Id)))
            {
                var changed = candidate.CloneEx();
                var ids = getIds(changed);
                while (ids.Remove(resource.Id))
                {
                }

                if (selected.Contains(candidate.Id))
                {
                    ids.Add(resource.Id);
                }

                request.UpdateRequestObjects.Add(changed.ToUpdateRequestObject());
            }
        }

        private void Move(BindingList<IResource> from, BindingList<IResource> to, int id)
        {
            var item = from.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                return;
            }

            from.Remove(item);
            to.Add(item);
            DetectChanges();
            UpdateState();
        }
    }
}
