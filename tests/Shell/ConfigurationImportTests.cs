/*
 * Tests the import of a configuration file written by a second session. WriteFile saves another
 * server's configuration, holding a device or server and a channel, into a temporary file. Import
 * runs an import command while a timer answers every modal window it opens. The file dialog gets
 * the file's path, the migration grid's rows are handed on and accepted, and message boxes are
 * confirmed. Any other modal window is counted as a warning and closed, and each test checks that
 * count and what the session now holds.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Migration.Views;
using Garvanex.Shell;
using Garvanex.Shell.Helpers;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The import of a configuration file (the Tools menu's import commands).
    /// </summary>
    public class ConfigurationImportTests : StandInSessionTest, IDisposable
    {
        /// <summary>
        /// A fresh temporary file for each test instance, deleted again in Dispose.
        /// </summary>
        private readonly string _file = Path.GetTempFileName();


        [Fact]
        public void TheImportFromTheToolsMenuAddsTheFilesDeviceAndItsChannelToThisServerInTheSystemFolder()
        {
            // The device's parent is the source's built-in central server, which the import
            // replaces by this session's server.
            WriteFile(new Device { Title = "Gate camera", ParentId = SystemId.BuiltInCentralServerId, Host = "10.0.0.5" });
            string[] rows = null;
            using (var main = new MainView(new AppViewModel()))
            {
                main.Show();
                var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripItem>()).Single(x => x.Name == "_importDbMenuItem");
                // No warnings are expected; the callback records each grid row as its type name
                // and title.
                Assert.Equal(0, Import(item.PerformClick, x => rows = x));
            }

            Assert.Equal(new[] { "Device Gate camera", "DeviceChannel Gate" }, rows);
            var device = Session.DataReader.GetData<Device>().Values.Single(x => x.Title == "Gate camera");
            var channel = Session.DataReader.GetData<DeviceChannel>().Values.Single(x => x.Title == "Gate");
            // The device goes under this server and the channel under the device, and both land in
            // the system folder.
            Assert.Equal(new[] { Session.Server.Id, SystemId.SystemFolderId, device.Id, SystemId.SystemFolderId }, new[] { device.ParentId, device.FolderId, channel.ParentId, channel.FolderId });
            Assert.Equal("10.0.0.5", device.Host);
        }

        [Fact]
        public void AfterAnImportTheOpenTableListsTheImportedDevice()
        {
            WriteFile(new Device { Title = "Dock camera", ParentId = SystemId.BuiltInCentralServerId });
            using (var main = new MainView(new AppViewModel()))
            {
                main.Show();
                main.ShowView(Garvanex.Shell.Views.ViewType.Devices);
                var table = (Garvanex.Shell.Views.TableViews.Configuration.Devices.DevicesTableViewModel)((Garvanex.Controls.Controls.GarvanexXtraView)main.CurrentView).ViewModel;
                var item = main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(x => x.DropDownItems.Cast<ToolStripItem>()).Single(x => x.Name == "_importXmlMenuItem");
                Assert.Equal(0, Import(item.PerformClick, null));
                // The open table fills some time after the import, so messages are pumped for up
                // to 10 seconds until it lists an item.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                while (!table.Items.Any() && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Application.DoEvents();
                }

                Assert.Equal("Dock camera", Assert.Single(table.Items).Title);
            }
        }

        [Fact]
        public void AFileOfAnotherKindOrWithTwoServersIsRefusedWithAWarning()
        {
            // Text that is not a configuration draws one warning from the SQLite import and one
            // from the XML import.
            File.WriteAllText(_file, "not a configuration");
            Assert.Equal(1, Import(() => ImportHelpers.ImportFromSqlite(), null));
            Assert.Equal(1, Import(() => ImportHelpers.ImportFromXml(), null));

            // A file holding a second server is refused as well, and no device is imported.
            WriteFile(new Server { Title = "Second server" });
            Assert.Equal(1, Import(() => ImportHelpers.ImportFromSqlite(), null));
            Assert.Empty(Session.DataReader.GetData<Device>());
        }

        /// <summary>
        /// Writes the configuration of another server holding the object and a channel "Gate"
        /// (of the object when it is a device) to the file.
        /// </summary>
        private void WriteFile(Resource resource)
        {
            // A separate session on the host name with -source appended writes the file, so the
            // objects do not already exist in this session.
            var source = GarvanexSession.Open(new GarvanexConnection(Host + "-source", "admin", "garvanex"));
            var request = new UpdateRequest();
            resource.Id = -1;
            request.UpdateRequestObjects.Add(resource.ToUpdateRequestObject());
            // Ids -1 and -2 are temporary ids within one request; a channel parent of -1 points at
            // the device added just before it, and 0 is used otherwise.
            request.UpdateRequestObjects.Add(new DeviceChannel { Id = -2, Title = "Gate", ParentId = resource is Device ? -1 : 0 }.ToUpdateRequestObject());
            source.DataManager.Update(request);
            source.DataManager.Do(x => x.SaveConfigurationToFile(_file));
        }

        /// <summary>
        /// Runs the import, choosing the file in the file dialog, accepting the rows of the import's
        /// grid (given to the handler) and its confirmation; returns how many warnings it showed.
        /// </summary>
        private int Import(System.Action import, Action<string[]> showRows)
        {
            var warnings = 0;
            var accepted = new HashSet<Form>();
            // The WinForms timer ticks on the message loops of the modal windows that import
            // opens, so it can answer them while import blocks.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only the topmost visible modal form is handled on each tick.
                    var form = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    // The file dialog is recognised by its editable drop-down combo box, which
                    // takes the file name.
                    var fileName = form?.Controls.OfType<ComboBox>().FirstOrDefault(x => x.DropDownStyle == ComboBoxStyle.DropDown);
                    if (fileName != null)
                    {
                        fileName.Text = _file;
                        form.Controls.OfType<Button>().Single(x => x.Text == "Open").PerformClick();
                    }
                    else if ((form as ViewDialog)?.Control is MigrationObjectsView view && accepted.Add(form))
                    {
                        // accepted holds every grid dialog already handled, so ticks that come
                        // before the delayed click lands neither record nor accept it twice.
                        showRows(((MigrationObjectsViewModel)view.ViewModel).GridViewModel.Items.Select(x => x.TypeName + " " + x.Title).ToArray());
                        // Clicked after this tick, since it opens the confirmation over the dialog.
                        form.BeginInvoke((System.Action)form.AcceptButton.PerformClick);
                    }
                    else if (form?.Name == "MessageBox")
                    {
                        // The confirmation message box is answered with its accept button.
                        form.AcceptButton.PerformClick();
                    }
                    else if (form != null && !(form is ViewDialog))
                    {
                        // Any other modal form that is not a ViewDialog counts as a warning and is
                        // closed so the import can go on.
                        warnings++;
                        form.Close();
                    }
                };
                timer.Start();
                import();
            }

            return warnings;
        }

        /// <summary>
        /// Listing IDisposable again on this class maps the interface to this method, so disposing
        /// the test deletes the file and then runs the base disposal.
        /// </summary>
        public new void Dispose()
        {
            File.Delete(_file);
            base.Dispose();
        }
    }
}
