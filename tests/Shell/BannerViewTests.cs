/*
 * Shows the banner page in a form and checks its visible labels. One label must carry the
 * server-information text formatted with the session's Host, and another the notice that the
 * licence grants no features.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Shell;
using Garvanex.Shell.Views.MainView;
using Xunit;
using Resources = Garvanex.Shell.Properties.Resources;
using static Garvanex.Tests.ControlTree;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The main window's first page (BannerView) for a session on the server stand-in, whose
    /// licence grants no features.
    /// </summary>
    public class BannerViewTests : StandInSessionTest
    {
        [Fact]
        public void TheFirstPageNamesTheServerAndSaysTheLicenceGrantsNoFeatures()
        {
            using (var form = new Form())
            {
                form.Controls.Add(new BannerView { ViewModel = new BannerViewModel(), Dock = DockStyle.Fill });
                form.Show();
                Application.DoEvents();

                // Only visible labels count, so a matching text that is present but hidden does
                // not pass.
                var shown = AllControls(form).OfType<Label>().Where(x => x.Visible).Select(x => x.Text).ToList();
                // The expected text is built from the resource format with Host filled in.
                Assert.Contains(string.Format(Resources.BannerView_Information_Content_Format, Host), shown);
                Assert.Contains(Resources.BannerView_Limitation_Content, shown);
            }
        }
    }
}
