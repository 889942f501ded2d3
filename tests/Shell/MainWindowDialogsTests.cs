/*
 * Checks two dialogs opened from the Tools menu. The first is the log view, whose tree folds extra
 * and overlong lines under an entry's first line and drops whole entries when trimmed. The second
 * covers the installation-package file locations and the system upgrade page: paths are stored
 * through the base session and validate without checks, then a session to localhost refuses a path
 * in a missing folder. That path is cleared and the result saved, and the stored paths are read
 * back and shown in the upgrade view.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraTreeList;
using Garvanex.Data;
using Garvanex.Infrastructure.Logging;
using Garvanex.Shell;
using Garvanex.Shell.Views.Common.Log;
using Garvanex.Shell.Views.MainView.SystemUpgrade;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The dialogs the main window's Tools menu opens.
    /// </summary>
    public class MainWindowDialogsTests : StandInSessionTest
    {
        [Fact]
        public void TheLogTreeFoldsFurtherAndOverlongLinesUnderTheEntrysFirstLine()
        {
            using (var form = new Form())
            {
                var view = new LogView();
                var viewModel = new LogViewModel();
                view.ViewModel = viewModel;
                form.Controls.Add(view);
                form.Show();
                var tree = view.Controls.OfType<TreeList>().Single();
                // The long line is 150 a's, a space and 1000 b's; the expected rows show the split
                // falls after the space, giving the a-run plus the space as the top row and the
                // b-run as its only child.
                var longLine = new string('a', 150) + " " + new string('b', 1000);

                // A three-line message becomes one top node "first" with "second" and "third" as
                // children; the short single line gets no children.
                viewModel.AddLog("first\nsecond\nthird", EventSeverity.Warning);
                viewModel.AddLog(longLine);
                viewModel.AddLog("single");

                Assert.Equal(new[] { "first", new string('a', 150) + " ", "single" },
                    tree.Nodes.Select(x => (string)x.GetValue("Text")).ToArray());
                Assert.Equal(new[] { "second", "third" }, tree.Nodes[0].Nodes.Select(x => (string)x.GetValue("Text")).ToArray());
                Assert.Equal(new string('b', 1000), (string)tree.Nodes[1].Nodes.Single().GetValue("Text"));
                Assert.Empty(tree.Nodes[2].Nodes);

                // Dropping the oldest entry takes its folded rows with it.
                viewModel.MaxLogLines = 3;
                // With the limit at 3 entries, adding a fourth removes the first entry together
                // with its two children, leaving three top nodes.
                viewModel.AddLog("fourth");
                Assert.Equal(new[] { new string('a', 150) + " ", "single", "fourth" },
                    tree.Nodes.Select(x => (string)x.GetValue("Text")).ToArray());
            }
        }

        [Fact]
        public void TheUpgradeFilesRefuseAFileInAFolderThatDoesNotExistOnTheServersOwnMachine()
        {
            var existing = Path.GetTempFileName();
            // The GUID folder under the temp path is never created, so this path's directory does
            // not exist, while GetTempFileName creates a real empty file.
            var missing = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"), "Console_x86.exe");
            var packages = new Dictionary<InstallationPackages, InstallationPackageData>
            {
                { InstallationPackages.Console32, new InstallationPackageData { Path = missing } },
                { InstallationPackages.Monitor64, new InstallationPackageData { Path = existing } },
            };

            // Away from the server's machine its paths are not checked.
            Session.DataManager.Do(x => x.SetInstallationPackages(packages));
            // Load reads back the packages just set through the current session.
            var remote = new FileLocationsViewModel();
            remote.Load();
            Assert.True(remote.Validate());

            // Globals.CurrentSession is replaced with a localhost connection, under which the
            // paths are checked, and the packages are set again through this new session.
            Globals.CurrentSession = GarvanexSession.Open(new GarvanexConnection("localhost", "admin", "garvanex"));
            Globals.CurrentSession.DataManager.Do(x => x.SetInstallationPackages(packages));
            var content = new FileLocationsViewModel();
            content.Load();
            // A single page is expected; PackageValidationMessages holds keys only for refused
            // packages, so the existing file has no entry at all.
            var page = (BaseFileLocationsPageViewModel)content.Pages.Single();

            Assert.False(content.Validate());
            Assert.NotNull(page.PackageValidationMessages[InstallationPackages.Console32]);
            Assert.False(page.PackageValidationMessages.ContainsKey(InstallationPackages.Monitor64));

            // Clearing the refused file lets the files be stored.
            page.ClearFileCommand.Execute(InstallationPackages.Console32);
            Assert.True(content.Validate());
            // After the clear, Save stores Console32 with a null path and keeps Monitor64's
            // existing path, as GetInstallationPackages confirms.
            content.Save();
            var stored = Globals.CurrentSession.DataManager.Do(x => x.GetInstallationPackages());
            Assert.Null(stored[InstallationPackages.Console32].Path);
            Assert.Equal(existing, stored[InstallationPackages.Monitor64].Path);

            // The upgrade dialog shows the stored files.
            var upgrade = new SystemUpgradeViewModel();
            upgrade.Load();
            using (var form = new Form())
            {
                form.Controls.Add(new SystemUpgradeView { ViewModel = new SystemUpgradeDialogViewModel { MultiPageViewModel = upgrade } });
                form.Show();
                // Find with true searches nested controls, reaching the text box named
                // Monitor64Path inside the view.
                Assert.Equal(existing, form.Controls.Find("Monitor64Path", true).Single().Text);
            }
            File.Delete(existing);
        }
    }
}
