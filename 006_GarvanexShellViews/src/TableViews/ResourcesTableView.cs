using Garvanex.Shell.ViewModels;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// Renders a table of one resource class with the resource columns.
    /// </summary>
    public abstract class ResourcesTableView<TViewModel> : TableView<ResourceTableItem, TViewModel>
        where TViewModel : BaseTableViewModel<ResourceTableItem>
    {
        protected ResourcesTableView()
        {
            GridViewBinder.AddResourceColumns<ResourceTableItem>();
        }
    }
}
