/*
 * Tests the device editor's pages by attaching page view models to a DeviceViewModel with
 * SetPageViewModel, as a frame would, then opening, saving and reloading devices. OpenDevice wires
 * the network and ONVIF pages and opens a device, with id 0 for a new one. One test answers the
 * model picker dialog from a timer. Another binds a network page view in a real form to check that
 * typed values reach the stored device.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The pages of the device editor, joined to it as the frame joins them.
    /// </summary>
    public class DevicePagesTests : StandInSessionTest
    {
        private static DeviceViewModel OpenDevice(int id, out NetworkPageDetailViewModel network, out OnvifPageViewModel onvif)
        {
            var editor = new DeviceViewModel();
            network = new NetworkPageDetailViewModel();
            onvif = new OnvifPageViewModel();
            // The pages are attached before Open, so they are filled when the device is loaded.
            editor.SetPageViewModel(PageViewType.DeviceNetwork, network);
            editor.SetPageViewModel(PageViewType.DeviceOnvif, onvif);
            editor.Open(id);
            return editor;
        }

        [Fact]
        public void TheModelPickerOffersTheServersCatalogAndADeviceSavedWithTheOnvifModelReopensWithIt()
        {
            var editor = new DeviceViewModel();
            var details = new DeviceDetailViewModel();
            var network = new NetworkPageDetailViewModel();
            editor.SetPageViewModel(PageViewType.Details, details);
            editor.SetPageViewModel(PageViewType.DeviceNetwork, network);
            editor.Open(0);
            string[] offered = null;
            // The test drives the model picker dialog from a timer, which ticks every 200 ms while
            // the command runs. Each tick finds any open ViewDialog holding a ListBox, records
            // every item's text, selects ONVIF camera and closes the dialog with OK.
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().Where(x => x.Control is ViewWrapper { View: ListBox }).ToList())
                    {
                        var list = (ListBox)((ViewWrapper)dialog.Control).View;
                        offered = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                        list.SelectedItem = list.Items.Cast<object>().FirstOrDefault(x => list.GetItemText(x) == "ONVIF camera");
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                timer.Start();
                details.SelectDeviceModelCommand.Execute(null);
            }

            // The offered titles must equal all the cached model titles sorted by title, so the
            // picker lists the whole catalogue in order.
            Assert.Equal(Session.DataReader.GetData<DeviceModelWrapper>().Values.Select(x => x.Title).OrderBy(x => x), offered);
            details.Title = "Gate";
            network.Host = "10.0.0.1";
            network.Port = 80;
            network.Password = "secret";
            editor.Close(true);

            // Reopening through OpenEditor checks that the stored model resolves back to the ONVIF
            // model.
            var model = OpenEditor<DeviceViewModel, DeviceDetailViewModel>(editor.Result.Id).GetViewModel<DeviceDetailViewModel>(PageViewType.Details).DeviceModel;
            Assert.Equal("ONVIF camera", model.Title);
            Assert.True(model.IsNewOnvif());
        }

        [Fact]
        public void TheNetworkPageSavesTheAddressTypedInItAndKeepsThePasswordUnlessItIsSet()
        {
            var editor = OpenDevice(0, out var network, out _);
            network.Host = "camera-1.local";
            network.Port = 80;
            network.Username = "root";
            network.Password = network.Password2 = "secret";
            editor.Close(true);
            var id = editor.Result.Id;

            // A frame is built by hand with only the network page; its activator hands back the
            // prepared view wrapped in a ViewWrapper.
            var view = new NetworkPageDetailView { ViewModel = new NetworkPageDetailViewModel() };
            var frame = new BaseObjectView { ViewModel = new DeviceViewModel() };
            frame.ViewInfos.Add(PageViewType.DeviceNetwork, new ViewInfo { Text = "Network", Activator = () => new ViewWrapper { View = view } });
            frame.CreatePages();
            editor = (DeviceViewModel)frame.ViewModel;
            editor.Open(id);
            using (var form = new Form())
            {
                form.Controls.Add(frame);
                form.Show();
                Application.DoEvents();

                var host = (GarvanexTextBox)frame.Controls.Find("_host", true).Single();
                Assert.Equal("camera-1.local", host.Edit.EditValue);
                // The host is changed through the editor control; focusing it and calling
                // ValidateChildren pushes the value into the view model before Save.
                host.Edit.EditValue = "camera-2.local";
                host.Edit.Focus();
                form.ValidateChildren();
                // The password is not touched in this edit, so the one stored earlier must survive
                // the save.
                Assert.True(editor.Save());
            }

            var device = Session.DataManager.LoadObjectEx<global::CentralServer.Device>(id);
            Assert.Equal("camera-2.local", device.Host);
            Assert.Equal("secret", device.Password);
        }

        [Fact]
        public void AnInvalidHostOrPortKeepsTheDeviceFromBeingSavedAndItsMessageNamesTheField()
        {
            var editor = OpenDevice(0, out var network, out _);
            network.Host = "not a host";
            // 70000 is above 65535, the largest TCP port.
            network.Port = 70000;
            network.Password = "secret";

            Assert.False(editor.Save());
            foreach (var field in new[] { nameof(network.Host), nameof(network.Port) })
            {
                var error = new DevExpress.XtraEditors.DXErrorProvider.ErrorInfo();
                // Each property's message must begin with the property name followed by is not a
                // valid.
                network.GetPropertyError(field, error);
                Assert.StartsWith(field + " is not a valid ", error.ErrorText);
            }

            // The failed save stored no device at all.
            Assert.Empty(Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.Device } }).GetCsObjects<global::CentralServer.Device>());
        }

        [Fact]
        public void TheOnvifOptionsAreKeptInTheDevicesConfigurationAndReadBack()
        {
            var editor = OpenDevice(0, out var network, out var onvif);
            // A new device starts with legacy authentication on.
            Assert.True(onvif.UseLegacyAuthentication);
            network.Host = "camera-3.local";
            network.Port = 80;
            network.Password = "secret";
            onvif.UseLegacyAuthentication = false;
            onvif.DisableCache = true;
            editor.Close(true);

            // Reopening builds new page view models, so these values come from the stored
            // configuration. PreferVersion1Services was never set and reads false.
            OpenDevice(editor.Result.Id, out _, out onvif);
            Assert.False(onvif.UseLegacyAuthentication);
            Assert.True(onvif.DisableCache);
            Assert.False(onvif.PreferVersion1Services);
        }
    }
}
