using Garvanex.Infrastructure.Bindings.Commands;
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
            this.SetCommand(x => x.CancelCommand, (ICommand)new HardCommand(() => Close(false)));
            this.SetCommand(x => x.ApplyCommand, (ICommand)new HardCommand(Apply));
        }

        /// <summary>
        /// Closes without saving; a dialog that sets it to null offers no cancel.
        /// </summary>
        public ICommand CancelCommand { get; private set; }

        /// <summary>
        /// Saves the content and stays open; a dialog that sets it to null offers no apply.
        /// </summary>
        public ICommand ApplyCommand { get; private set; }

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

        /// <summary>
        /// The content may keep the dialog open.
        /// </summary>
        protected override void OnClosing(ClosingEventArgs e)
        {
            if (MultiPageViewModel != null && !MultiPageViewModel.Closing(e.IsAccepted))
            {
                e.Cancel = true;
                return;
            }

            base.OnClosing(e);
        }

        private void Apply()
        {
            if (MultiPageViewModel != null && MultiPageViewModel.Validate())
            {
                MultiPageViewModel.Save();
            }
        }
    }
}
