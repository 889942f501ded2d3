using CentralServer;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// A page of an object editor that reads its fields from the edited object (and the objects
    /// read with it) and writes them back into the object and the update request.
    /// </summary>
    public interface ICSObjectPageViewModel
    {
        bool IsLoaded { get; set; }

        bool IsUnloadRequired { get; }

        void Load(ICSObject resource, ObjectResult response);

        void Save(ICSObject resource, UpdateRequest request);
    }

    /// <summary>
    /// A page that gives the editor's title.
    /// </summary>
    public interface ITitleProvider
    {
        string Title { get; set; }
    }

    /// <summary>
    /// A page that can preselect an item by its id (the membership page preselects the parent group).
    /// </summary>
    public interface ISelector
    {
        void Select(int id);
    }

    /// <summary>
    /// The object editor as its pages see it: the objects saved along with the edited one.
    /// </summary>
    public interface IGarvanexObjectViewModel
    {
        System.Collections.Generic.IList<ICSObject> Objects { get; }

        /// <summary>
        /// The actions on the items related to the edited object, offered in the editor's
        /// related-items menu; null when there are none.
        /// </summary>
        System.Collections.Generic.IList<Garvanex.Shell.Views.TableViews.UserAction> GetRelatedItemsActions();
    }

    /// <summary>
    /// The object editor as its frame sees it.
    /// </summary>
    public interface ICSObjectViewModel : IGarvanexObjectViewModel
    {
        CSObjectTypes CsObjectType { get; }

        bool ShowRelatedItems { get; }

        CsObjectViewDialogResult Result { get; }

        /// <summary>
        /// Opens the object with the given id, or a new object when the id is 0 or less.
        /// </summary>
        void Open(int id, Garvanex.Data.ResourceContext context = null);
    }

    /// <summary>
    /// Base of an editor page: it knows its editor (ParentViewModel), asks for the object types it
    /// needs in the editor's read, and remembers whether it has been loaded.
    /// </summary>
    public abstract class GarvanexPageViewModel : ChangeableViewModel
    {
        private IGarvanexObjectViewModel _parentViewModel;

        [NotifyPropertyChanged(false)]
        public IGarvanexObjectViewModel ParentViewModel
        {
            get { return _parentViewModel; }
            set
            {
                _parentViewModel = value;
                OnParent(value);
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsLoaded { get; set; }

        /// <summary>
        /// Whether a page that stops being loadable must be loaded again when it becomes loadable.
        /// </summary>
        public virtual bool IsUnloadRequired => false;

        protected virtual void OnParent(IGarvanexObjectViewModel viewModel)
        {
        }

        public virtual void FillObjectRequest(ObjectRequestEx request)
        {
        }

        /// <summary>
        /// Makes every update of the page raise PropertyChanged for a computed property whose
        /// value changed since the last update.
        /// </summary>
        protected void RegisterProperty<TViewModel, TProperty>(System.Linq.Expressions.Expression<System.Func<TViewModel, TProperty>> selector)
            where TViewModel : GarvanexPageViewModel
        {
            var name = ((System.Linq.Expressions.MemberExpression)selector.Body).Member.Name;
            var getter = selector.Compile();
            var last = getter((TViewModel)this);
            Updating += (sender, e) =>
            {
                var value = getter((TViewModel)this);
                if (!Equals(value, last))
                {
                    last = value;
                    OnPropertyChanged(name);
                }
            };
        }
    }
}
