namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Views;

    /// <summary>
    /// The content of the dialog that edits the installation files: the editable page.
    /// </summary>
    public class FileLocationsViewModel : MultiPageViewModel
    {
        public FileLocationsViewModel()
        {
            Pages.Add(BaseFileLocationsPageViewModel.CreateViewModel(false));
        }
    }

    /// <summary>
    /// The dialog around <see cref="FileLocationsViewModel"/>: OK stores the files on the server.
    /// </summary>
    public class FileLocationsDialogViewModel : MultiPageDialogViewModel
    {
        public FileLocationsDialogViewModel()
        {
            Caption = "File locations";
        }
    }

    /// <summary>
    /// The view of <see cref="FileLocationsDialogViewModel"/>.
    /// </summary>
    public class FileLocationsView : MultiDetailPageView
    {
    }
}
