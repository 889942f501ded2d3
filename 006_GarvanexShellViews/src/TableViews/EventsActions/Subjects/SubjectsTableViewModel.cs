namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    /// <summary>
    /// The subjects table: the recognition subjects of every kind (faces, licence plates).
    /// </summary>
    public class SubjectsTableViewModel : ResourcesTableViewModel<CentralServer.Subject>
    {
    }
}
