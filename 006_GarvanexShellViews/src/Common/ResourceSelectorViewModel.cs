using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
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
