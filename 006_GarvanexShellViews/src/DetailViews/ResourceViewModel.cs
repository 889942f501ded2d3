/*
 * Base view model for resource detail screens. The constructor registers optional pages
 * (membership, members, user resources, resource users, folders) according to what the object type
 * supports. Loading an existing resource builds one ObjectRequestEx, lets each created page view
 * model add the object types it needs, reads them in a single call, and hands the same response to
 * every loadable page. New resources skip the read, and their pages get a null response.
 * ReloadPages re-evaluates the page infos and loads or unloads pages without reading again.
 */
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell.Data;

namespace Garvanex.Shell.Views.DetailViews
{
    public abstract class ResourceViewModel<T> : CSObjectViewModel<T> where T : class, IResource, new()
    {
        protected ResourceViewModel(DatabaseType databaseType = DatabaseType.Configuration)
            : base(databaseType)
        {
            var info = typeof(T).GetCsObjectInfo();

            if (info.CsObjectType.GetMembershipFunction() != null)
            {
                // Hidden for system objects, except the anonymous user.
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Membership) { IsVisibleDelegate = () => !CsObject.IsSystemObject || CsObject.Id == SystemId.AnonymousUserId });
            }

            if (info.CsObjectType.GetMemberFunction() != null)
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Members));
            }

            if (info.CsObjectType.GetVerbs(ResourceType.All).Any())
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.UserResources) { IsVisibleDelegate = () => !CsObject.IsSystemObject || CsObject.Id == SystemId.AnonymousUserId });
            }

            if (ResourceType.All.GetVerbs(info.CsObjectType).Any())
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ResourceUsers));
            }

            // Skipped for the user-folder type itself and for non-configuration databases; when
            // registered, the page shows and loads only while the session allows folders.
            if (info.CsObjectType != CSObjectTypes.UserFolder && databaseType == DatabaseType.Configuration)
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.ResourceFolders) { IsVisibleDelegate = () => Globals.CurrentSession.IsFoldersAllowed, IsLoadableDelegate = () => Globals.CurrentSession.IsFoldersAllowed });
            }
        }

        private ObjectResult LastResponse { get; set; }

        #region Public Methods

        /// <summary>
        /// This is a light-weight method to update the tabs.
        /// </summary>
        public override void ReloadPages()
        {
            using (new Initializer(this))
            {
                UpdateModelInfos();
                LoadOrUnloadPages();
            }
        }

        #endregion

        #region Protected Methods

        // Does not call this.Validate()
        protected virtual void FillObjectRequestEx(ObjectRequestEx request)
        {
            // Pages whose view model is not created yet are skipped, so they add nothing to the
            // request.
            var viewModels = PageViewModelInfos.Select(x => x.Value.ViewModel).Where(x => x != null);

            foreach (var viewModel in viewModels)
            {
                viewModel.FillObjectRequest(request);
            }
        }

        protected override T GetNewItem()
        {
            var item = base.GetNewItem();
            // New items go into the context's folder, falling back to the session default when
            // there is no context or folder.
            item.FolderId = Context?.FolderId ?? Globals.CurrentSession.DefaultFolderId;
            return item;
        }

        protected override void Load(T resource)
        {
            var response = resource.IsNew() ? null : ReadFromDatabase(resource);
            // Picks the copy whose id matches from the response; FirstOrDefault yields null when
            // the server returned no match.
            var csobject = resource.IsNew() ? resource : response.GetCsObjects<T>().FirstOrDefault(x => x.Id == resource.Id);

            base.Load(csobject);

            using (new Initializer(this))
            {
                // LastResponse must be set before LoadOrUnloadPages, because each page is loaded
                // from it.
                LastResponse = response;
                Load(CsObject, response);
                UpdateModelInfos();
                LoadOrUnloadPages();
            }

            // Validation runs only after every loadable page is loaded, so the rules see the
            // loaded values.
            OnLoaded(CsObject);
        }

        protected virtual void Load(T resource, ObjectResult response)
        {
        }

        protected override void LoadContext()
        {
            if (Context?.ParentGroup == null)
            {
                return;
            }

            PageViewModelInfo viewModelInfo;
            // Without a membership page there is nothing to preselect; otherwise the parent group
            // is selected when that page implements ISelector.
            if (!PageViewModelInfos.TryGetValue(PageViewType.Membership, out viewModelInfo))
            {
                return;
            }

            var selector = viewModelInfo.ViewModel as ISelector;

            selector?.Select(Context.ParentGroup.Id);
        }

        protected override void LoadOrUnloadPage(PageViewModelInfo vi)
        {
            var viewModel = vi.ViewModel as ICSObjectPageViewModel;
            if (viewModel == null) return;

            // A page that stops being loadable is marked unloaded only if it asks for that, so it
            // reloads when loadable again; otherwise it keeps its loaded state.
            if (!vi.IsLoadable)
            {
                if (viewModel.IsLoaded && viewModel.IsUnloadRequired)
                {
                    viewModel.IsLoaded = false;
                }

                return;
            }

            // Loaded pages are not loaded again, which keeps ReloadPages light.
            if (viewModel.IsLoaded) return;

            viewModel.Load(CsObject, LastResponse);
            viewModel.IsLoaded = true;
        }

        protected virtual void OnLoaded(T resource)
        {
            Validate();
        }

        #endregion

        #region Private Methods

        private void LoadOrUnloadPages()
        {
            foreach (var item in PageViewModelInfos)
            {
                LoadOrUnloadPage(item.Value);
            }
        }

        private ObjectResult ReadFromDatabase(T resource)
        {
            var request = new ObjectRequestEx { Resources = { resource }, DatabaseType = DatabaseType };
            FillObjectRequestEx(request);
            var response = Globals.CurrentSession.DataManager.GetObjects(request);
            return response;
        }

        #endregion
    }
}
