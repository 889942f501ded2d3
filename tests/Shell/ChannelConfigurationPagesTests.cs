/*
 * Exercises channel editor pages (motion detector, dewarp, inputs) inside a real WinForms form,
 * against the server session the base class opens. Each test stores a channel through AddChannel
 * and opens it in a ChannelViewModel whose BaseObjectView holds only the page under test. It then
 * drives that page's controls by name, closes the editor with acceptance and reloads the channel
 * from the server to check what was saved. EditInFrame runs the shared sequence of open, show,
 * edit, validate and close; the inputs test does these steps by hand because it must wait for the
 * device read task before closing.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The channel editor's pages, shown in the editor frame as the channel editor joins them, on
    /// a channel stored in the server stand-in.
    /// </summary>
    public class ChannelConfigurationPagesTests : StandInSessionTest
    {
        public ChannelConfigurationPagesTests()
        {
            // The program's formatters, which the tables' columns read.
        }

        /// <summary>
        /// Gives the channel a fresh id from the session's generator and sends it as a single
        /// update; Single requires the server to report exactly one new id, and that reported id,
        /// not channel.Id, is what the tests open and reload.
        /// </summary>
        private int AddChannel(DeviceChannel channel)
        {
            channel.Id = Session.IdGenerator.GetNextId();
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            return Session.DataManager.Update(request).NewIds.Values.Single();
        }

        /// <summary>
        /// Opens the channel in the frame with the one page, shows it and lets the test edit it,
        /// then accepts the editor.
        /// </summary>
        private ChannelViewModel EditInFrame(int channelId, PageViewType type, System.Func<IView> activator, System.Action<BaseObjectView> edit)
        {
            var viewModel = new ChannelViewModel();
            var view = new BaseObjectView { ViewModel = viewModel };
            // The view gets only this one page; CreatePages builds pages from ViewInfos, so the
            // entry is added first, and the channel is opened after the pages exist.
            view.ViewInfos.Add(type, new ViewInfo { Text = type.ToString(), Activator = activator });
            view.CreatePages();
            viewModel.Open(channelId);
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                // Pumps pending window messages so the shown page's controls are laid out and
                // bound before the edit runs.
                Application.DoEvents();
                edit(view);
                // Runs the controls' validation so a value still held by an editor reaches the
                // page before Close(true) tries to apply it.
                form.ValidateChildren();
                viewModel.Close(true);
            }

            // Returned after the form is disposed, so the caller can still read Result and the
            // page view models.
            return viewModel;
        }

        [Fact]
        public void TheMotionDetectorPageShowsTheChannelsSettingsAndSavesTheTypedSensitivity()
        {
            // The interval of 5 is set so the test can confirm afterwards that only the
            // sensitivity changed.
            var id = AddChannel(new DeviceChannel { Title = "Gate", MotionDetectorMode = MotionDetectorModes.SoftwareHA, MotionDetectorSensitivity = 300, MotionDetectorInterval = 5 });

            var editor = EditInFrame(id, PageViewType.MotionDetector,
                () => new ViewWrapper { View = new MotionDetectorDetailView { ViewModel = new MotionDetectorDetailViewModel() } },
                view =>
                {
                    var sensitivity = (GarvanexTextEdit)view.Controls.Find("_sensitivity", true).Single();
                    var slider = (GarvanexTrackBarControl)view.Controls.Find("_sensitivityTrackBar", true).Single();
                    Assert.Equal(300, slider.Value);
                    Assert.True(view.Controls.Find("_sensitivityWrapper", true).Single().Visible);
                    // The scale's marks run the slider's whole range.
                    Assert.Equal(slider.Properties.Maximum, slider.Properties.Labels.Max(x => x.Value));

                    sensitivity.Focus();
                    sensitivity.EditValue = "750";
                    // Moving focus to another control makes the text edit leave, which carries 750
                    // into the slider and the page.
                    view.Controls.Find("_modelBox", true).Single().Focus();
                    Assert.Equal(750, slider.Value);
                });

            Assert.True(editor.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.Equal(750, stored.MotionDetectorSensitivity);
            Assert.Equal(MotionDetectorModes.SoftwareHA, stored.MotionDetectorMode);
            Assert.Equal(5, stored.MotionDetectorInterval);
        }

        [Fact]
        public void ASensitivityOutOfRangeShowsThePagesRangeMessageAndIsNotSaved()
        {
            var id = AddChannel(new DeviceChannel { Title = "Gate", MotionDetectorMode = MotionDetectorModes.SoftwareHA, MotionDetectorSensitivity = 300 });

            var editor = EditInFrame(id, PageViewType.MotionDetector,
                () => new ViewWrapper { View = new MotionDetectorDetailView { ViewModel = new MotionDetectorDetailViewModel() } },
                view =>
                {
                    var sensitivity = (GarvanexTextEdit)view.Controls.Find("_sensitivity", true).Single();
                    sensitivity.Focus();
                    // 2000 is rejected when focus leaves; the test expects the Sensitivity error
                    // to mention 1000.
                    sensitivity.EditValue = "2000";
                    view.Controls.Find("_modelBox", true).Single().Focus();
                });

            // With the page invalid, Close(true) does not apply, and the channel keeps 300 on the
            // server.
            Assert.False(editor.Result.IsApplied);
            Assert.Contains("1000", ErrorOf(editor.GetViewModel<MotionDetectorDetailViewModel>(PageViewType.MotionDetector), "Sensitivity"));
            Assert.Equal(300, Session.DataManager.LoadObjectEx<DeviceChannel>(id).MotionDetectorSensitivity);
        }

        [Fact]
        public void TheDewarpPageShowsThePanomorphSettingsOnlyForAPanomorphLensAndSavesTheChosenType()
        {
            var id = AddChannel(new DeviceChannel { Title = "Lobby", DewarpType = DewarpTypes.Panamorph, DewarpLensType = 3, DewarpMountType = MountTypes.Wall });

            EditInFrame(id, PageViewType.DewarpConfiguration,
                () => new DewarpConfigurationView { ViewModel = new DewarpConfigurationViewModel { Title = "Dewarp" } },
                view =>
                {
                    var immerVision = view.Controls.Find("_immerVisionContainer", true).Single();
                    var type = ((Garvanex.Controls.UserControls.GarvanexLookupEditBox)view.Controls.Find("_dewarpType", true).Single()).LookUpEdit;
                    Assert.True(immerVision.Visible);

                    // Switching the type away from panomorph hides the ImmerVision settings at
                    // once and shows the fisheye ones.
                    type.EditValue = DewarpTypes.FishEye;
                    Assert.False(immerVision.Visible);
                    Assert.True(view.Controls.Find("_fisheyeConfiguration", true).Single().Visible);
                });

            var stored = Session.DataManager.LoadObjectEx<DeviceChannel>(id);
            Assert.Equal(DewarpTypes.FishEye, stored.DewarpType);
            // The mount type, untouched on the page, survives the save.
            Assert.Equal(MountTypes.Wall, stored.DewarpMountType);
        }

        [Fact]
        public void WhenTheDeviceCantBeReadTheInputsPageHasNoDataAndTheChannelKeepsItsInputs()
        {
            var channel = new DeviceChannel { Title = "Door", ServerId = SystemId.BuiltInCentralServerId };
            channel.SetDigitalInputs(new[] { new ChannelDigitalInput { Id = 1, Title = "Door contact", IsEnabled = true } });
            var id = AddChannel(channel);

            // The page in the frame, as the channel editor shows it.
            var editor = new ChannelViewModel();
            // The read task is captured from the event, which is subscribed before Open so its
            // start is not missed.
            System.Threading.Tasks.Task<ChannelConfigurationDefinitions> read = null;
            editor.ConfigurationReadTaskStarted += (sender, e) => read = e.Task;
            var view = new BaseObjectView { ViewModel = editor };
            view.ViewInfos.Add(PageViewType.ChannelInputs, new ViewInfo
            {
                Text = "Inputs",
                Activator = () => new InputsConfigurationView { ViewModel = new InputsConfigurationViewModel { Title = "Inputs" } }
            });
            view.CreatePages();
            editor.Open(id);
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                // The stand-in can't reach the camera: the read ends with no configuration.
                var watch = System.Diagnostics.Stopwatch.StartNew();
                // Keeps the UI loop turning while the device read runs, for at most 5 seconds.
                while (!read.IsCompleted && watch.ElapsedMilliseconds < 5000)
                {
                    Application.DoEvents();
                }
                // One more pass handles whatever the end of the read queued, before the page is
                // checked.
                Application.DoEvents();
                // A null result means no configuration came back, so the page reports no data
                // received.
                Assert.Null(read.Result);
                Assert.False(editor.GetViewModel<InputsConfigurationViewModel>(PageViewType.ChannelInputs).IsDataReceived);
                editor.Close(true);
            }

            // Accepting without device data still applies, and the one stored input keeps its
            // title.
            Assert.True(editor.Result.IsApplied);
            var stored = Assert.Single(Session.DataManager.LoadObjectEx<DeviceChannel>(id).GetDigitalInputs());
            Assert.Equal("Door contact", stored.Title);
        }
    }
}
