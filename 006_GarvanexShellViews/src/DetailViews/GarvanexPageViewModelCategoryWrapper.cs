using System.Linq;
using System.Reflection;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews
{
    /// <summary>
    /// A page whose fields are the editor's own properties marked with [Page] of its category: the
    /// editor loads, checks and saves them, the page shows them and counts as changed when one of
    /// them is.
    /// </summary>
    public class GarvanexPageViewModelCategoryWrapper : GarvanexPageViewModel
    {
        public GarvanexPageViewModelCategoryWrapper(IGarvanexObjectViewModel viewModel, string category)
        {
            ParentViewModel = viewModel;
            Category = category;

            var properties = viewModel.GetType().GetProperties()
                .Where(x => x.GetCustomAttribute<PageAttribute>()?.Category == category)
                .Select(x => x.Name)
                .ToList();
            var editor = viewModel as ChangeableViewModel;
            if (editor != null)
            {
                RegisterGetIsChangedDelegate(() =>
                {
                    editor.DetectChanges();
                    return properties.Any(editor.IsPropertyChanged);
                });
            }
        }

        /// <summary>
        /// The page's category, as the editor's [Page] attributes name it.
        /// </summary>
        public string Category { get; }
    }
}
