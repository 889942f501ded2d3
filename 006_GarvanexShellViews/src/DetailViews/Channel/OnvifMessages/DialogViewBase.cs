/*
 * Shows dialog content above a bottom row of OK and Cancel buttons. Each button closes the bound
 * dialog view model, with true for OK and false for Cancel, and does nothing when the view model
 * is not an IDialogViewModel.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages
{
    /// <summary>
    /// A dialog view of the message lists: its content above OK and Cancel; OK closes the dialog
    /// accepted, Cancel not.
    /// </summary>
    public class DialogViewBase : GarvanexXtraView, IDialogView
    {
        private readonly Button _okButton;
        private readonly Button _cancelButton;

        public DialogViewBase()
        {
            SuspendLayout();
            _okButton = new Button { Name = "_okButton", Text = "OK" };
            // Only Cancel carries a DialogResult; OK closes only through the view model.
            _cancelButton = new Button { Name = "_cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel };
            var buttons = new FlowLayoutPanel { Name = "_buttons", Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            // The panel flows right to left, so Cancel, added first, sits at the right with OK to
            // its left.
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(560, 360);
            ResumeLayout(false);
            _okButton.Click += (sender, e) => DialogViewModel?.Close(true);
            _cancelButton.Click += (sender, e) => DialogViewModel?.Close(false);
        }

        /// <summary>
        /// Null when the view model does not implement IDialogViewModel, which makes both button
        /// clicks do nothing.
        /// </summary>
        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _okButton;

        public IButtonControl CancelButton => _cancelButton;
    }
}
