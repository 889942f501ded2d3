using Garvanex.Views;

namespace Garvanex.Infrastructure.Bindings
{
    /// <summary>
    /// A dialog around a multi-page view model: it counts as changed while its content is, and
    /// accepting it saves the content before it closes.
    /// </summary>
    public class MultiPageDialogViewModel : DialogViewModel
    {
        public MultiPageDialogViewModel()
        {
            RegisterGetIsChangedDelegate(() => MultiPageViewModel?.IsChanged ?? false);
        }

        public MultiPageViewModel MultiPageViewModel { get; set; }

        /// <summary>
        /// Saves the content and closes accepted; a content with errors stays open.
        /// </summary>
        public void Accept()
        {
            if (MultiPageViewModel != null)
            {
                if (!MultiPageViewModel.Validate())
                {
                    return;
                }

                MultiPageViewModel.Save();
            }

            Close(true);
        }
    }
}
