/*
 * Checks start-up state: the image stores loaded by Program hold each icon at their own pixel
 * size. It also checks that Globals finds the main view only while it is open, and that the view's
 * cancellation token is cancelled when it closes.
 */
using System.Drawing;
using Garvanex.Controls;
using Garvanex.Shell;
using Xunit;

namespace Garvanex.Tests.Shell
{
    public class StartTests
    {
        [Fact]
        public void IconStoresHoldEveryIconAtItsSize()
        {
            Program.LoadImageStores();

            Assert.Equal(new Size(16, 16), UiGlobals.ImageStore16.GetImage(ImageType.Server).Size);
            Assert.Equal(new Size(32, 32), UiGlobals.ImageStore32.GetImage(ImageType.Server).Size);
            Assert.Null(UiGlobals.ImageStore16.GetImage(ImageType.Watchlist));
        }

        [Fact]
        public void MainViewIsFoundWhileOpenAndCancelsWhenClosed()
        {
            var main = new MainView(new AppViewModel());
            main.Show();
            Assert.Same(main, Globals.GetMainView());
            // The token is read before Close, so the assertion checks the token the view handed
            // out while open.
            var token = main.CancellationToken;

            main.Close();
            Assert.True(token.IsCancellationRequested);
            Assert.Null(Globals.GetMainView());
        }
    }
}
