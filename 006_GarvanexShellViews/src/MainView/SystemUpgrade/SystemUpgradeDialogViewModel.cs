/*
 * A dialog view model for the system upgrade pages: it sets the caption, sets the cancel and apply
 * commands to null, and once the dialog is shown asks the inner SystemUpgradeViewModel to check
 * its file packages.
 */
namespace Garvanex.Shell.Views.MainView.SystemUpgrade
{
    using System;
    using System.Drawing;
    using Garvanex.Infrastructure.Bindings;
    using Garvanex.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Properties;

    /// <summary>
    ///   Implements view model logic for UpgradeSettingsView.
    /// </summary>
    public class SystemUpgradeDialogViewModel : MultiPageDialogViewModel
    {
        /// <summary>
        ///   Constructor.
        /// </summary>
        public SystemUpgradeDialogViewModel()
        {
            Caption = Resources.UpgradeSettingsViewModel_Caption;
            this.SetCommand(x => x.CancelCommand, (ICommand)null);
            this.SetCommand(x => x.ApplyCommand, (ICommand)null);
            Shown += SystemUpgradeDialogViewModel_Shown;
        }

        /// <summary>
        /// Gets the icon bitmap.
        /// </summary>
        /// <value>The icon bitmap.</value>
        public override Bitmap IconBitmap
        {
            get
            {
                return Images.icon_16_details;
            }
        }

        /// <summary>
        /// The check is skipped when MultiPageViewModel is null or is not a SystemUpgradeViewModel.
        /// </summary>
        private void SystemUpgradeDialogViewModel_Shown(object sender, EventArgs e)
        {
            (MultiPageViewModel as SystemUpgradeViewModel)?.CheckFilePackages();
        }
    }
}
