/*
 * Drives device and channel jobs reached from the devices and channels tables: bulk edit of
 * devices, copying a device through the copy wizard and its grid, and bulk motion-detector edit of
 * channels. Tables are refreshed on a worker task and given a selection before their actions are
 * looked up by resource text. Actions that open modal dialogs run while a WinForms timer, ticking
 * every 200 ms on the UI thread, finds the open ViewDialog windows and works them, because Execute
 * returns only once the dialogs close. Results are then read back from the session's data reader
 * or data manager, after polling where the save ends in the background.
 */
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.BulkEdit.Device;
using Garvanex.Shell.Views.BulkEdit.MultipleChannel.Pages.MotionDetector;
using Garvanex.Shell.Views.TableViews.Configuration.Channels;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.Wizards.CopyDevices;
using Garvanex.Shell.Views.Wizards.MultipleDevices.Grids;
using Xunit;
using static Garvanex.Tests.ControlTree;
using Device = CentralServer.Device;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The device jobs reached from the devices table: bulk edit of several devices.
    /// </summary>
    public class ChannelDevicePagesTests : StandInSessionTest
    {
        public ChannelDevicePagesTests()
        {
            // Each test instance installs the program's formatters into the static UiGlobals
            // collection before any table or grid is built.
            UiGlobals.FormaterCollection = Globals.Formatters;
        }

        private Device AddDevice(string title, string host)
        {
            // Every device gets port 80 and the user name root, values the copy tests later expect
            // on each copy.
            return Add(new Device { Title = title, Host = host, Port = 80, Username = "root" });
        }

        /// <summary>
        /// The devices table with the given devices selected.
        /// </summary>
        private static DevicesTableViewModel SelectDevices(params Device[] devices)
        {
            var table = new DevicesTableViewModel();
            // Task.Run starts the refresh on a pool thread, where there is no WinForms
            // synchronization context, and Wait blocks until the rows have been read.
            Task.Run(() => table.RefreshAsync()).Wait();
            // Rows are matched to the given devices by id; a device with no row is simply left out
            // of the selection.
            table.SetSelectedItems(table.Items.Where(x => devices.Any(d => d.Id == x.Id)).ToList());
            return table;
        }

        /// <summary>
        /// The copy dialog shown in the form, after its grid's add button copied the current
        /// (first) device.
        /// </summary>
        private static CopyMultipleDeviceView ShowCopyDialog(Form form, CopyMultipleDeviceViewModel wizard)
        {
            var view = new CopyMultipleDeviceView { ViewModel = wizard, Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            // One message pass lets the dialog finish showing before the add button is clicked.
            Application.DoEvents();
            ((GarvanexSimpleButton)view.Controls.Find("_add", true).Single()).PerformClick();
            return view;
        }

        [Fact]
        public void BulkEditMovesTheSelectedDevicesToThePickedServerAndLeavesTheirOtherFields()
        {
            var first = AddDevice("Gate", "10.0.0.1");
            var second = AddDevice("Yard", "10.0.0.2");
            var table = SelectDevices(first, second);
            // The action is found by its resource text, so exactly one action must carry that
            // text.
            var bulkEdit = table.AllowedActions.Single(x => x.Text == Resources.BulkEdit);
            // Two selected devices make bulk edit available.
            Assert.True(bulkEdit.CanExecute(null));

            // The licence grants no network devices, so the dialog hides the server row; its
            // command still picks the server (the picker answered with the built-in server), and
            // OK writes it to both devices.
            var serverRowVisible = true;
            // picked makes the server choice happen on the first tick only; later ticks wait for
            // the chosen server before pressing the accept button.
            var picked = false;
            using (var timer = new Timer { Interval = 200 })
            {
                // Each tick walks the open dialogs. It answers the server list picker with the
                // built-in server's entry. It has the device dialog open the picker, then accepts
                // that dialog once its page holds the built-in server's id.
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                    {
                        if (dialog.Control is Garvanex.Views.ViewWrapper { View: ListBox list })
                        {
                            // The entry is matched by its display text, and Single throws if no
                            // entry or several read that way.
                            list.SelectedItem = list.Items.Cast<object>().Single(x => list.GetItemText(x) == "Central server");
                            dialog.DialogResult = DialogResult.OK;
                        }
                        else if (dialog.Control is DeviceView view)
                        {
                            var page = (DeviceDetailViewModel)((DevicesDialogViewModel)view.ViewModel).DeviceViewModel.Pages.Single();
                            if (!picked)
                            {
                                picked = true;
                                serverRowVisible = view.Controls.Find("_server", true).Single().Visible;
                                // BeginInvoke queues the command to run after this tick, so the
                                // picker it opens does not run inside the timer's handler.
                                dialog.BeginInvoke(new System.Action(() => page.SelectServerCommand.Execute(null)));
                            }
                            else if (page.ServerId == SystemId.BuiltInCentralServerId)
                            {
                                ((Button)dialog.AcceptButton).PerformClick();
                            }
                        }
                    }
                };
                timer.Start();
                // Execute shows the dialog modally and returns only after the timer's handler has
                // closed it; the timer is disposed when the using block ends.
                bulkEdit.Execute(null);
            }

            // The server row's visibility was read on the first tick, before any server was
            // picked.
            Assert.False(serverRowVisible);
            // The devices are stored in the background and the table read again.
            for (var i = 0; i < 50 && Session.DataManager.LoadObjectEx<Device>(second.Id).ParentId != SystemId.BuiltInCentralServerId; i++)
            {
                // Up to fifty rounds of messages and a 100 ms sleep, about five seconds, wait for
                // the second device's parent to change; the checks below fail if it never does.
                Application.DoEvents();
                System.Threading.Thread.Sleep(100);
            }

            foreach (var device in new[] { first, second })
            {
                var stored = Session.DataManager.LoadObjectEx<Device>(device.Id);
                Assert.Equal(SystemId.BuiltInCentralServerId, stored.ParentId);
                // Host and title must still match the values the devices were added with, so bulk
                // edit changed only the parent.
                Assert.Equal(device.Host, stored.Host);
                Assert.Equal(device.Title, stored.Title);
            }
        }

        [Fact]
        public void BulkEditIsOfferedForTwoOrMoreDevicesAndOffersTheModelOnlyForModelsOfOneChannelCount()
        {
            var first = AddDevice("Gate", "10.0.0.1");
            var second = AddDevice("Yard", "10.0.0.2");
            var table = SelectDevices(first);
            // With only one device selected, bulk edit cannot run.
            Assert.False(table.AllowedActions.Single(x => x.Text == Resources.BulkEdit).CanExecute(null));

            // The catalog has no model 0, so the devices' model is unknown: the model stays as
            // it is.
            var content = new DeviceViewModel();
            // The bulk device view model is loaded straight from both devices, without any dialog.
            content.Load(new[] { first, second });
            var page = (DeviceDetailViewModel)content.Pages.Single();
            Assert.False(page.SelectDeviceModelCommand.CanExecute(null));
            // No server has been picked, so ServerId reads 0.
            Assert.Equal(0, page.ServerId);
            content.Save();
            // Saving with nothing changed leaves Apply with no update objects for either device.
            Assert.Empty(content.Apply(new[] { first, second }).UpdateRequestObjects);
        }

        [Fact]
        public void CopiesOfADeviceGetItsAddressAndNumberedChannelsAndAreStoredOnceTheirTitlesAreUnique()
        {
            var device = AddDevice("Gate", "10.0.0.1");
            foreach (var index in new[] { 0, 1 })
            {
                // Two channels, indices 0 and 1, are titled after the device with a number
                // starting at 1 and have sensitivity 300, so the copies' channels can be compared.
                Add(new DeviceChannel { Title = "Gate " + (index + 1), ParentId = device.Id, Index = index, MotionDetectorSensitivity = 300 });
            }

            var wizard = new CopyMultipleDeviceViewModel(device.Id);
            var grid = new DevicesGridViewModel(wizard);
            // The grid is built on the wizard and then set as the wizard's grid, so the two refer
            // to each other.
            wizard.DevicesGridViewModel = grid;
            // The grid starts with only the source device's row, which is made current so
            // CopyCommand copies it; running the command twice gives two copies.
            grid.Current = grid.Items.Single();
            grid.CopyCommand.Execute(null);
            grid.CopyCommand.Execute(null);

            // Two copies share the title "Copy of Gate": both rows say so, and OK stores nothing.
            var copies = grid.Items.Skip(1).ToList();
            Assert.Equal(2, copies.Count);
            // Indexing a row by a property name returns that field's error, here the
            // duplicate-title message on both copies.
            Assert.All(copies, x => Assert.Equal(Resources.DevicesGridViewModel_TitleField_Duplicated_Error, x[nameof(DevicesGridItem.DeviceName)]));
            wizard.OkCommand.Execute(null);
            // Only the source device is stored, so OK was refused while any title clashed.
            Assert.Single(Session.DataReader.GetData<Device>().Values);

            copies[1].DeviceName = "Gate 2";
            // Renaming the second copy clears the clash for both rows, which the first copy's
            // Error now shows.
            Assert.Null(copies[0].Error);
            wizard.OkCommand.Execute(null);

            var stored = Session.DataReader.GetData<Device>().Values.Where(x => x.Id != device.Id).OrderBy(x => x.Title).ToList();
            Assert.Equal(new[] { "Copy of Gate", "Gate 2" }, stored.Select(x => x.Title));
            // Each copy carries the source device's host, port and user name.
            Assert.All(stored, x => Assert.Equal(("10.0.0.1", 80, "root"), (x.Host, x.Port, x.Username)));
            // stored is sorted by title, so stored[1] is the copy named Gate 2; its channels are
            // read by parent id and sorted by index.
            var channels = Session.DataReader.GetData<DeviceChannel>().Values.Where(x => x.ParentId == stored[1].Id).OrderBy(x => x.Index).ToList();
            Assert.Equal(new[] { 0, 1 }, channels.Select(x => x.Index));
            Assert.All(channels, x => Assert.Equal(300, x.MotionDetectorSensitivity));
            // The second channel's title ends with its number, 2.
            Assert.EndsWith("2", channels[1].Title);
        }

        [Fact]
        public void ANetworkCopyNeedsAValidHostAndDeletedCopiesTakeTheirChannelsWithThem()
        {
            var device = AddDevice("Gate", "10.0.0.1");
            Add(new DeviceChannel { Title = "Gate", ParentId = device.Id });
            var wizard = new CopyMultipleDeviceViewModel(device.Id);
            var grid = new DevicesGridViewModel(wizard);
            grid.Current = grid.Items.Single();
            grid.CopyCommand.Execute(null);
            var copy = grid.Items[1];

            // An empty host and a malformed one give different errors from the row's indexer.
            copy.Host = "";
            Assert.Equal(Resources.DevicesGridViewModel_HostField_EmptyError, copy[nameof(DevicesGridItem.Host)]);
            copy.Host = "not a host";
            Assert.Equal(Resources.DevicesGridViewModel_HostField_NotValidError, copy[nameof(DevicesGridItem.Host)]);
            // The copy took the source device's one channel.
            Assert.Equal(1, copy.ChannelCount);

            grid.SetSelectedItems(new[] { copy });
            // Deleting the selected copy leaves only the source row, and the wizard's channel list
            // drops the copy's channel with it.
            grid.DeleteCommand.Execute(null);
            Assert.Single(grid.Items);
            Assert.Single(wizard.Channels);
        }

        [Fact]
        public void TheCopyDialogMakesACopyWhoseParametersTheUserChangesAndStoresItOnOk()
        {
            var device = AddDevice("Gate", "10.0.0.1");
            Add(new DeviceChannel { Title = "Gate", ParentId = device.Id });
            var wizard = new CopyMultipleDeviceViewModel(device.Id);
            using (var form = new Form { Size = new System.Drawing.Size(900, 600) })
            {
                // The parameters page offers the copy's values, and Apply writes the changed
                // address to it.
                var view = ShowCopyDialog(form, wizard);
                var grid = wizard.DevicesGridViewModel;
                var copy = grid.Items[1];
                // The parameters page is switched to first, then the copy is made current and
                // selected, with a message pass after each, so the page shows the copy's values.
                wizard.ActiveViewType = MultipleDeviceViewType.DeviceParameters;
                Application.DoEvents();
                grid.Current = copy;
                grid.SetSelectedItems(new[] { copy });
                Application.DoEvents();
                var host = (GarvanexTextBox)view.Controls.Find("_host", true).Single();
                Assert.Equal("10.0.0.1", host.TextEdit.EditValue);
                // The new host is typed, focused and validated before Apply is clicked, which
                // copies it into the grid row.
                host.TextEdit.EditValue = "10.0.0.2";
                host.TextEdit.Focus();
                form.ValidateChildren();
                ((GarvanexSimpleButton)view.Controls.Find("_applyButton", true).Single()).PerformClick();
                Assert.Equal("10.0.0.2", copy.Host);
                ((GarvanexSimpleButton)view.Controls.Find("_okButton", true).Single(x => x.Parent.Parent.Name == "_footer")).PerformClick();
            }

            // The footer's OK button, found as the _okButton whose grandparent is named _footer,
            // ended the wizard with success.
            Assert.True(wizard.Result.IsSuccess);
            var stored = Session.DataReader.GetData<Device>().Values.Single(x => x.Id != device.Id);
            Assert.Equal(("Copy of Gate", "10.0.0.2", 80), (stored.Title, stored.Host, stored.Port));
            // The stored copy has one channel of its own.
            Assert.Single(Session.DataReader.GetData<DeviceChannel>().Values, x => x.ParentId == stored.Id);
        }

        [Fact]
        public void AClickOnTheCopysRowSelectsItAloneAndTheParametersPageShowsTheCopy()
        {
            var device = AddDevice("Gate", "10.0.0.1");
            var wizard = new CopyMultipleDeviceViewModel(device.Id);
            using (var form = new Form { Size = new System.Drawing.Size(900, 600) })
            {
                var view = ShowCopyDialog(form, wizard);
                var grid = wizard.DevicesGridViewModel;

                // A left click on the copy's row, then a press on the parameters page's link: the
                // page's first showing makes the grid, now without the focus, move its current cell
                // by itself.
                var rows = AllControls(AllControls(view).OfType<DevicesGridView>().Single()).OfType<DataGridView>().Single();
                // The click lands 60 pixels in from the left edge of row 1, the copy's row, at
                // half the row's height.
                var at = rows.GetRowDisplayRectangle(1, false);
                foreach (var method in new[] { "OnMouseDown", "OnMouseClick", "OnMouseUp" })
                {
                    // The protected mouse handlers of DataGridView are called by reflection in the
                    // order down, click, up, as a real left click raises them.
                    typeof(DataGridView).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(rows, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X + 60, at.Y + at.Height / 2, 0) });
                }
                Application.DoEvents();
                // Focus moves to the navigation control, so the grid no longer holds it when the
                // parameters page first shows.
                view._navigation.Focus();
                wizard.ActiveViewType = MultipleDeviceViewType.DeviceParameters;
                Application.DoEvents();

                // Only the copy stays selected, and the parameters page shows its name.
                Assert.Equal(new[] { grid.Items[1] }, grid.GetSelectedItems());
                Assert.Equal("Copy of Gate", ((GarvanexTextBox)view.Controls.Find("_deviceName", true).Single()).TextEdit.EditValue);
            }
        }

        [Fact]
        public void TheDevicesTablesCopyActionOpensTheCopyDialogOnTheCurrentDevice()
        {
            var device = AddDevice("Gate", "10.0.0.1");
            var table = SelectDevices(device);
            table.Current = table.Items.Single();
            string[] shown = null;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    // Only copy dialogs are handled: the tick records the wizard's device titles
                    // and cancels, which closes the dialog and lets Execute return.
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().Where(x => x.Control is CopyMultipleDeviceView).ToList())
                    {
                        var wizard = ((CopyMultipleDeviceView)dialog.Control).ViewModel;
                        shown = wizard.Devices.Select(x => x.Title).ToArray();
                        wizard.CancelCommand.Execute(null);
                    }
                };
                timer.Start();
                table.AllowedActions.Single(x => x.Text == Resources.DevicesTableViewModel_CopyAction_Text).Execute(null);
            }

            // The wizard opened on the current device alone.
            Assert.Equal(new[] { "Gate" }, shown);
        }

        [Fact]
        public void TheMotionDetectorOfSeveralChannelsTakesTheModeAppliedAndKeepsTheValuesLeftAlone()
        {
            // Two channels get different sensitivities, 300 and 500, and the same interval, 5.
            var gate = Add(new DeviceChannel { Title = "Gate", MotionDetectorSensitivity = 300, MotionDetectorInterval = 5 });
            var yard = Add(new DeviceChannel { Title = "Yard", MotionDetectorSensitivity = 500, MotionDetectorInterval = 5 });
            var table = new ChannelsTableViewModel();
            Task.Run(() => table.RefreshAsync()).Wait();
            table.SetSelectedItems(table.Items.ToList());
            var refreshed = false;
            // The handler sets refreshed when the table's Refreshed event fires, and the wait loop
            // below polls it.
            table.Refreshed += (s, e) => refreshed = true;
            // Both start at 0, so a null or a 5 afterwards can only have come from the editor.
            int? sharedInterval = 0, sharedSensitivity = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().Where(x => x.Control is Garvanex.Views.ViewWrapper { View: MotionDetectorEditorView }).ToList())
                    {
                        var view = (MotionDetectorEditorView)((Garvanex.Views.ViewWrapper)dialog.Control).View;
                        var editor = (MotionDetectorEditorViewModel)view.ViewModel;
                        sharedInterval = editor.MdMinimalFrameInterval;
                        sharedSensitivity = editor.MdSensitivity;
                        // Only the mode is changed before Apply; the sensitivity and interval are
                        // left as the editor shows them.
                        editor.UpdateMode = MotionDetectorUpdateMode.SoftwareHighAccuracy;
                        ((GarvanexSimpleButton)view.Controls.Find("_applyButton", true).Single()).PerformClick();
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                table.AllowedActions.Single(x => x.Text == Resources.BulkEdit).Execute(null);
            }

            // The table reads its rows again once the editor is closed, and the command ends only
            // then. The runner waits for the command after the test, through the window messages
            // that run here only: so the read is waited for, not a fixed time.
            for (var i = 0; i < 200 && !refreshed; i++)
            {
                // Up to 200 rounds of messages and a 50 ms sleep, about ten seconds, wait for the
                // table's read.
                Application.DoEvents();
                System.Threading.Thread.Sleep(50);
            }

            // The editor showed the shared interval, 5, and no sensitivity, since 300 and 500
            // differ.
            Assert.Equal(5, sharedInterval);
            Assert.Null(sharedSensitivity);
            var stored = new[] { gate, yard }.Select(x => Session.DataManager.LoadObjectEx<DeviceChannel>(x.Id)).ToList();
            Assert.All(stored, x => Assert.Equal(MotionDetectorModes.SoftwareHA, x.MotionDetectorMode));
            // Each channel keeps its own sensitivity, so a field that was shown empty because the
            // values differ is not written.
            Assert.Equal(new[] { 300, 500 }, stored.Select(x => x.MotionDetectorSensitivity));
        }
    }
}
