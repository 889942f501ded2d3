using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CentralServer;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// The editor of one object of type T: it opens a new or stored object, has its pages load it,
    /// and on accept saves every loaded page into one update request sent to the server.
    /// </summary>
    public abstract class CSObjectViewModel<T> : BaseObjectViewModel, ICSObjectViewModel, IResourceContextProvider where T : class, ICSObject, new()
    {
        protected CSObjectViewModel(DatabaseType databaseType)
        {
            DatabaseType = databaseType;
            base.Result = new CsObjectViewDialogResult();
        }

        public DatabaseType DatabaseType { get; }

        [NotifyPropertyChanged(false)]
        public T CsObject { get; private set; }

        public ResourceContext Context { get; private set; }

        /// <summary>
        /// Other objects saved in the same request as the edited one (policies, profiles).
        /// </summary>
        public IList<ICSObject> Objects { get; } = new List<ICSObject>();

        public CSObjectTypes CsObjectType => CSObject.GetObjectType(typeof(T));

        public virtual bool ShowRelatedItems => CsObject != null && !CsObject.IsNew() && GetRelatedItemsActions() != null;

        /// <summary>
        /// No editor offers actions on related items unless it says which.
        /// </summary>
        public virtual System.Collections.Generic.IList<Garvanex.Shell.Views.TableViews.UserAction> GetRelatedItemsActions()
        {
            return null;
        }

        public new CsObjectViewDialogResult Result => (CsObjectViewDialogResult)base.Result;

        /// <summary>
        /// Raised before the update request is made; a handler may cancel the save.
        /// </summary>
        public event EventHandler<CancelEventArgs> BeforeCreateUpdateUpdateRequest;

        /// <summary>
        /// Opens the object with the given id, or a new object when the id is 0 or less.
        /// </summary>
        public void Open(int id, ResourceContext context = null)
        {
            Context = context;
            BeforeLoad();
            T item;
            if (id > 0)
            {
                item = new T { Id = id };
            }
            else
            {
                item = GetNewItem();
                context?.AfterCreate?.Invoke(item);
            }

            Load(item);
            LoadContext();
        }

        /// <summary>
        /// Reads the object again and reloads every page, dropping unsaved edits.
        /// </summary>
        public void ReloadObject()
        {
            foreach (var info in PageViewModelInfos.Values.Where(x => x.ViewModel != null))
            {
                info.ViewModel.IsLoaded = false;
            }

            Load(new T { Id = CsObject.Id });
        }

        /// <summary>
        /// Saves the loaded pages through one update request. Returns false when a page is invalid
        /// or a handler cancelled the save; the object's id (the stored one for a new object) goes
        /// into Result.
        /// </summary>
        public bool Save()
        {
            if (!Validate())
            {
                RaiseValidationError();
                return false;
            }

            var cancel = new CancelEventArgs();
            BeforeCreateUpdateUpdateRequest?.Invoke(this, cancel);
            if (cancel.Cancel)
            {
                return false;
            }

            var isNew = CsObject.IsNew();
            var request = new UpdateRequest { DatabaseType = DatabaseType };
            foreach (var info in PageViewModelInfos.Values.Where(x => x.IsSaveable))
            {
                (info.ViewModel as ICSObjectPageViewModel)?.Save(CsObject, request);
            }

            BeginSave(CsObject, request);
            request.UpdateRequestObjects.Insert(0, CsObject.ToUpdateRequestObject());
            // A page may already have put one of the extra objects into the request.
            foreach (var csObject in Objects.Where(x => request.UpdateRequestObjects.All(y => !ReferenceEquals(y.CSObject, x))))
            {
                request.UpdateRequestObjects.Add(csObject.ToUpdateRequestObject());
            }

            var result = Globals.CurrentSession.DataManager.Update(request);
            Result.Id = result.GetId(CsObject.Id);
            Result.IsApplied = true;
            Result.IsSuccess = true;
            if (isNew)
            {
                CsObject.Id = Result.Id;
            }

            foreach (var info in PageViewModelInfos.Values.Where(x => x.IsSaveable))
            {
                info.ViewModel.ResetChanges();
            }

            return true;
        }

        /// <summary>
        /// Accepting the editor saves it; a save that fails or that the server refuses (with its
        /// error shown) keeps it open.
        /// </summary>
        protected override void OnClosing(ClosingEventArgs e)
        {
            if (e.IsAccepted)
            {
                try
                {
                    e.Cancel = !Save();
                }
                catch (CSException ex)
                {
                    DialogUtils.ShowError(ex.Message);
                    e.Cancel = true;
                }
            }

            base.OnClosing(e);
        }

        protected virtual void BeforeLoad()
        {
        }

        protected virtual T GetNewItem()
        {
            return new T { Id = Globals.CurrentSession.IdGenerator.GetNextId() };
        }

        protected virtual void Load(T resource)
        {
            CsObject = resource;
        }

        protected virtual void LoadContext()
        {
        }

        protected virtual void LoadOrUnloadPage(PageViewModelInfo info)
        {
        }

        protected virtual void BeginSave(T resource, UpdateRequest request)
        {
        }

        public virtual void ReloadPages()
        {
            using (new Initializer(this))
            {
                UpdateModelInfos();
                foreach (var info in PageViewModelInfos.Values)
                {
                    LoadOrUnloadPage(info);
                }
            }
        }
    }
}
