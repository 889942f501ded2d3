namespace Garvanex.Shell.Views.TableViews.Configuration.LayoutTemplates
{
    /// <summary>
    /// Renders the layout templates table view.
    /// </summary>
    public class LayoutTemplatesTableView : ResourcesTableView<LayoutTemplatesTableViewModel>
    {
    }
}
