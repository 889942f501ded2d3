using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Garvanex.Shell
{
    /// <summary>
    /// The shell's main window. Its cancellation token ends the work that runs for it once it closes.
    /// </summary>
    public class MainView : Form
    {
        private readonly CancellationTokenSource _cancellation = new CancellationTokenSource();

        public MainView(AppViewModel viewModel)
        {
            ViewModel = viewModel;
            Text = Application.ProductName;
            ClientSize = new Size(1024, 700);
            StartPosition = FormStartPosition.CenterScreen;
        }

        public AppViewModel ViewModel { get; }

        public CancellationToken CancellationToken => _cancellation.Token;

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            _cancellation.Cancel();
            base.OnFormClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _cancellation.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
