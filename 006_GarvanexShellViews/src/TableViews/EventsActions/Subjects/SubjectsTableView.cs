namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    /// <summary>
    /// Renders the subjects table view.
    /// </summary>
    public class SubjectsTableView : ResourcesTableView<SubjectsTableViewModel>
    {
    }
}
