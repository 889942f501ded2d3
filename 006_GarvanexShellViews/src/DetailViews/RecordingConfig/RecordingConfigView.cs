namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    /// <summary>
    /// The recording configuration editor: its details page, then the pages every resource shares.
    /// </summary>
    public class RecordingConfigView : CsObjectView
    {
        public RecordingConfigView()
        {
            AddDetailsPage(ImageType.Recording, () => new RecordingConfigDetailView { ViewModel = new RecordingConfigurationDetailViewModel() });
            ViewModel = new ResourcePagesViewModel<CentralServer.RecordingConfiguration>();
        }
    }
}
