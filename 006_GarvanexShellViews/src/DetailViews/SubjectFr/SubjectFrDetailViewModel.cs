namespace Garvanex.Shell.Views.DetailViews.SubjectFr
{
    /// <summary>
    /// Edits one face subject.
    /// </summary>
    public class SubjectFrDetailViewModel : SubjectDetailViewModel<CentralServer.SubjectFr>
    {
    }
}
