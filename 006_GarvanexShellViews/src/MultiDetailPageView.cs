using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Infrastructure.Bindings;

namespace Garvanex.Shell.Views
{
    /// <summary>
    /// The view of a multi-page dialog: a panel for commands on the left and OK and Cancel at the
    /// bottom. OK saves the content and closes the dialog accepted; Cancel closes it without
    /// saving.
    /// </summary>
    public class MultiDetailPageView : GarvanexXtraView, IDialogView
    {
        protected readonly Button _okButton;
        protected readonly Button _cancelButton;

        public MultiDetailPageView()
        {
            SuspendLayout();
            LeftCommandPanel = new Panel { Name = "LeftCommandPanel", Dock = DockStyle.Left, Width = 180 };
            _okButton = new Button { Name = "_okButton", Text = "OK", Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            _cancelButton = new Button { Name = "_cancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            var buttons = new FlowLayoutPanel { Name = "_buttons", Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            buttons.Controls.Add(_cancelButton);
            buttons.Controls.Add(_okButton);
            Controls.Add(LeftCommandPanel);
            Controls.Add(buttons);
            Size = new System.Drawing.Size(640, 420);
            ResumeLayout(false);
            _okButton.Click += OkButton_Click;
            _cancelButton.Click += (sender, e) => DialogViewModel?.Close(false);
            CancelButton = _cancelButton;
        }

        public Panel LeftCommandPanel { get; }

        /// <summary>
        /// Whether the view binds again when it is given another view model.
        /// </summary>
        public bool Rebind { get; set; }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton => _okButton;

        public IButtonControl CancelButton { get; set; }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (ViewModel is MultiPageDialogViewModel viewModel)
            {
                viewModel.Accept();
            }
            else
            {
                DialogViewModel?.Close(true);
            }
        }
    }
}
