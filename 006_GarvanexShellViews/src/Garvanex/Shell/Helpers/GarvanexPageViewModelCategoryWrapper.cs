using System.Linq;
using System.Reflection;
using CentralServer;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Helpers
{
    /// <summary>
    /// A page of an editor whose fields live on the editor's view model itself: the page's view
    /// binds to <see cref="GarvanexPageViewModel.ParentViewModel"/>, which loads and saves them.
    /// The page counts as changed when a parent property marked with its category's
    /// <see cref="PageAttribute"/> changed.
    /// </summary>
    public class GarvanexPageViewModelCategoryWrapper : GarvanexPageViewModel, ICSObjectPageViewModel
    {
        public GarvanexPageViewModelCategoryWrapper(ChangeableViewModel parent, string category)
        {
            Category = category;
            ParentViewModel = parent as IGarvanexObjectViewModel;
            var names = parent.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance)
                .Where(x => x.GetCustomAttribute<PageAttribute>()?.Name == category)
                .Select(x => x.Name)
                .ToList();
            RegisterGetIsChangedDelegate(() =>
            {
                parent.DetectChanges();
                return names.Any(parent.IsPropertyChanged);
            });
        }

        /// <summary>
        /// The page name the parent's properties of this page carry.
        /// </summary>
        public string Category { get; }

        public void Load(ICSObject resource, ObjectResult response)
        {
        }

        public void Save(ICSObject resource, UpdateRequest request)
        {
        }
    }
}
