namespace Garvanex.Shell.Views.DetailViews.RecordingProfile
{
    /// <summary>
    /// The recording profile editor: its details page, then the pages every resource shares.
    /// </summary>
    public class RecordingProfileView : CsObjectView
    {
        public RecordingProfileView()
        {
            AddDetailsPage(ImageType.RecordingProfile, () => new RecordingProfileDetailView { ViewModel = new RecordingProfileDetailViewModel() });
            ViewModel = new ResourcePagesViewModel<CentralServer.RecordingProfile>();
        }
    }
}
