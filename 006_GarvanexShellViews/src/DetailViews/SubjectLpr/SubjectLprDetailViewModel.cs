namespace Garvanex.Shell.ViewModels.DetailViewModels.SubjectLpr
{
    /// <summary>
    /// Edits one licence-plate subject.
    /// </summary>
    public class SubjectLprDetailViewModel : Views.DetailViews.SubjectDetailViewModel<CentralServer.SubjectLpr>
    {
    }
}
