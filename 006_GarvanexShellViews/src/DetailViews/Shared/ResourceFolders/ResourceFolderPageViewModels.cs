using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.Shared.ResourceFolders
{
    /// <summary>
    /// The links between the edited object and folders (<see cref="ResourceFolderRelation"/>),
    /// listed and edited one at a time. Saving adds the new links, updates the changed ones and
    /// deletes the removed ones in the editor's update request.
    /// </summary>
    public abstract class ResourceFolderRelationsPageViewModelBase : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        private readonly List<ResourceFolderRelation> _loaded = new List<ResourceFolderRelation>();
        private ResourceFolderRelation _current;

        protected ResourceFolderRelationsPageViewModelBase(ResourceFolderRelationEditMode editMode)
        {
            EditMode = editMode;
            Editor.Saved += Editor_Saved;
            Editor.Cancelled += (s, e) => CloseEditor();
            AddCommand = new HardCommand(ExecuteAddCommand, () => Resource != null);
            DeleteCommand = new HardCommand(ExecuteDeleteCommand, () => Current != null);
            RegisterCommand(AddCommand);
            RegisterCommand(DeleteCommand);
            RegisterGetIsChangedDelegate(() => Items.Count != _loaded.Count || Items.Any(x => !_loaded.Any(y => IsSame(x, y))));
        }

        /// <summary>
        /// The side the edited object is on; the editor picks the other side.
        /// </summary>
        public ResourceFolderRelationEditMode EditMode { get; }

        public UiBindingList<ResourceFolderRelation> Items { get; } = new UiBindingList<ResourceFolderRelation>();

        public ResourceFolderRelationEditorViewModel Editor { get; } = new ResourceFolderRelationEditorViewModel();

        /// <summary>
        /// The chosen link; choosing one opens it in the editor.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public ResourceFolderRelation Current
        {
            get { return _current; }
            set
            {
                _current = value;
                Editor.IsNew = false;
                Editor.Item = value;
                Update();
            }
        }

        public ICommand AddCommand { get; }

        public ICommand DeleteCommand { get; }

        protected ICSObject Resource { get; private set; }

        public void Load(ICSObject resource, ObjectResult response)
        {
            Resource = resource;
            _loaded.Clear();
            _loaded.AddRange(ReadRelations(resource, response));
            using (Items.SuspendListChangedEvents())
            {
                Items.Clear();
                // The list holds copies, so the loaded links stay the baseline of the changes.
                Items.AddRange(_loaded.Select(x => x.CloneEx()));
            }

            CloseEditor();
            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
            foreach (var item in Items.Where(x => !_loaded.Any(y => IsSame(x, y))))
            {
                request.UpdateRequestObjects.Add(item.ToUpdateRequestObject());
            }

            foreach (var item in _loaded.Where(x => Items.All(y => y.Id != x.Id)))
            {
                request.UpdateRequestObjects.Add(item.ToDeleteRequestObject());
            }
        }

        /// <summary>
        /// The stored links of the object.
        /// </summary>
        protected abstract IEnumerable<ResourceFolderRelation> ReadRelations(ICSObject resource, ObjectResult response);

        private static bool IsSame(ResourceFolderRelation x, ResourceFolderRelation y)
        {
            return x.Id == y.Id && x.ResourceId == y.ResourceId && x.FolderId == y.FolderId && x.IsEditable == y.IsEditable
                   && x.IsVisibleToSubfolders == y.IsVisibleToSubfolders && x.IsEditableToSubfolders == y.IsEditableToSubfolders;
        }

        /// <summary>
        /// Opens a new link of the edited object in the editor; it joins the list on Apply.
        /// </summary>
        private void ExecuteAddCommand()
        {
            var item = new ResourceFolderRelation { Id = Globals.CurrentSession.IdGenerator.GetNextId() };
            if (EditMode == ResourceFolderRelationEditMode.Resource)
            {
                item.ResourceId = Resource.Id;
            }
            else
            {
                item.FolderId = Resource.Id;
            }

            _current = null;
            Editor.IsNew = true;
            Editor.Item = item;
            Update();
        }

        private void ExecuteDeleteCommand()
        {
            Items.Remove(Current);
            CloseEditor();
            DetectChanges();
            Update();
        }

        private void Editor_Saved(object sender, EventArgs e)
        {
            if (Editor.IsNew)
            {
                Items.Add(Editor.Item);
            }
            else
            {
                Items.ResetItem(Items.IndexOf(Editor.Item));
            }

            CloseEditor();
            DetectChanges();
            Update();
        }

        private void CloseEditor()
        {
            _current = null;
            Editor.IsNew = false;
            Editor.Item = null;
        }
    }

    /// <summary>
    /// The folders a resource is linked into.
    /// </summary>
    public class ResourceFolderRelationPageViewModel : ResourceFolderRelationsPageViewModelBase
    {
        public ResourceFolderRelationPageViewModel()
            : base(ResourceFolderRelationEditMode.Resource)
        {
        }

        /// <summary>
        /// The links belong to their resource, so the editor's read brings them.
        /// </summary>
        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.ResourceFolderRelation);
        }

        protected override IEnumerable<ResourceFolderRelation> ReadRelations(ICSObject resource, ObjectResult response)
        {
            return response?.GetCsObjects<ResourceFolderRelation>().Where(x => x.ResourceId == resource.Id) ?? Enumerable.Empty<ResourceFolderRelation>();
        }
    }

    /// <summary>
    /// The resources linked into a folder.
    /// </summary>
    public class FolderResourceRelationPageViewModel : ResourceFolderRelationsPageViewModelBase
    {
        public FolderResourceRelationPageViewModel()
            : base(ResourceFolderRelationEditMode.Folder)
        {
        }

        /// <summary>
        /// The links belong to the linked resources, not to the folder, so they are read apart.
        /// </summary>
        protected override IEnumerable<ResourceFolderRelation> ReadRelations(ICSObject resource, ObjectResult response)
        {
            return resource.IsNew()
                ? Enumerable.Empty<ResourceFolderRelation>()
                : Globals.CurrentSession.DataReader.GetData<ResourceFolderRelation>().Values.Where(x => x.FolderId == resource.Id).OrderBy(x => x.Id);
        }
    }

    /// <summary>
    /// A read-only list of the resources that belong to the edited object.
    /// </summary>
    public abstract class ResourceListPageViewModelBase : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public BindingList<IResource> Items { get; } = new BindingList<IResource>();

        public void Load(ICSObject resource, ObjectResult response)
        {
            Items.Clear();
            foreach (var item in GetResources(resource, response).OrderBy(x => x.Title))
            {
                Items.Add(item);
            }

            ResetChanges();
            UpdateState();
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        protected abstract IEnumerable<IResource> GetResources(ICSObject resource, ObjectResult response);
    }

    /// <summary>
    /// The resources whose own folder is the edited folder.
    /// </summary>
    public class FolderResourcesPageViewModel : ResourceListPageViewModelBase
    {
        protected override IEnumerable<IResource> GetResources(ICSObject resource, ObjectResult response)
        {
            return resource.IsNew()
                ? Enumerable.Empty<IResource>()
                : Globals.CurrentSession.DataReader.Cache.Items.OfType<IResource>().Where(x => x.FolderId == resource.Id && x.Id != resource.Id);
        }
    }

    /// <summary>
    /// The resources an external service is related to (the children of its relations).
    /// </summary>
    public class RelatedResourcesPageViewModel : ResourceListPageViewModelBase
    {
        public override void FillObjectRequest(ObjectRequestEx request)
        {
            request.RequestObjectType(CSObjectTypes.Relation);
        }

        protected override IEnumerable<IResource> GetResources(ICSObject resource, ObjectResult response)
        {
            var cache = Globals.CurrentSession.DataReader.Cache;
            var childIds = new HashSet<int>((response?.GetCsObjects<Relation>() ?? Enumerable.Empty<Relation>()).Where(x => x.ParentId == resource.Id).Select(x => x.ChildId));
            return cache.Items.OfType<IResource>().Where(x => childIds.Contains(x.Id));
        }
    }
}
