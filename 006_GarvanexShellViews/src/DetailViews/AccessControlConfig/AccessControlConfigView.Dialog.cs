using System.Windows.Forms;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig
{
    /// <summary>
    /// The editor in its dialog: the dialog closes through the editor's view model (whose closing
    /// asks to finish the definitions) and uses its own OK and Cancel buttons.
    /// </summary>
    public partial class AccessControlConfigView
    {
        IDialogViewModel IDialogView.DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => null;

        IButtonControl IDialogView.CancelButton => null;
    }
}
