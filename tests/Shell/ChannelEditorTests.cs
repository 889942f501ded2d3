/*
 * Drives the channel editor end to end. Each test stores or creates a channel, opens the
 * ChannelView's view model on its id and edits fields, either through the shown controls or
 * through the details page's view model. It then closes with acceptance and reloads the channel
 * from the session to check what was written. A refused value must leave Result.IsApplied false
 * and the stored channel unchanged.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The channel editor (ChannelView with ChannelViewModel and its details page) on a channel
    /// stored in the stand-in server.
    /// </summary>
    public class ChannelEditorTests : StandInSessionTest
    {

        [Fact]
        public void TheDetailsPageShowsTheStoredTitleAndSavesTheNewOne()
        {
            // Only Title is edited, so VideoLostTime 10 and the fresh SourceGuid must come back
            // unchanged after the save.
            var stored = Add(new DeviceChannel { Title = "Gate", VideoLostTime = 10, SourceGuid = System.Guid.NewGuid() });
            var view = new ChannelView();
            view.CreatePages();
            var editor = (ChannelViewModel)view.ViewModel;
            editor.Open(stored.Id, null);

            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                // DoEvents lets the form finish showing and the bindings fill the controls before
                // the title box is read.
                Application.DoEvents();
                var title = (GarvanexTextBox)form.Controls.Find("_title", true).Single();
                Assert.Equal("Gate", title.Edit.EditValue);
                title.Edit.EditValue = "Front gate";
                // ValidateChildren pushes the edited value from the control into its binding
                // before the accept button is clicked.
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            Assert.True(editor.Result.IsApplied);
            var channel = Session.DataManager.LoadObjectEx<DeviceChannel>(stored.Id);
            Assert.Equal("Front gate", channel.Title);
            Assert.Equal(10, channel.VideoLostTime);
            Assert.Equal(stored.SourceGuid, channel.SourceGuid);
        }

        [Fact]
        public void ANewChannelWithATitleSavesWithAVideoLossTimeItsPageAccepts()
        {
            var view = new ChannelView();
            view.CreatePages();
            var editor = (ChannelViewModel)view.ViewModel;
            // Id 0 opens the editor on a new channel; Result.Id then gives the id the save
            // assigned.
            editor.Open(0, null);

            Accept(view, form => Find<GarvanexTextBox>(form, "_title").Edit.EditValue = "Cam A");

            Assert.True(editor.Result.IsApplied);
            // No video loss time was entered, so 10 is the value the new channel's page starts
            // with and accepts.
            Assert.Equal(10, Session.DataManager.LoadObjectEx<DeviceChannel>(editor.Result.Id).VideoLostTime);
        }

        [Fact]
        public void OkOnAVideoLossTimeBelowTheFoldScrollsItsFieldIntoSight()
        {
            // VideoLostTime 0 lies below the accepted 5 to 300 seconds, so pressing OK fails on
            // that field.
            var stored = Add(new DeviceChannel { Title = "Gate", VideoLostTime = 0 });
            var view = new ChannelView { Size = new System.Drawing.Size(900, 400) };
            view.CreatePages();
            ((ChannelViewModel)view.ViewModel).Open(stored.Id, null);

            Accept(view, form => { }, form =>
            {
                var box = Find<GarvanexTextBox>(form, "_videoLostTime");
                Control area = box;
                // Climbs from the box to the nearest ancestor that auto-scrolls, since the box's
                // position is measured against that area.
                while (!(area is ScrollableControl { AutoScroll: true }))
                {
                    area = area.Parent;
                }

                Assert.Equal("The video loss time is out of range.", box.Edit.ErrorText);
                var inSight = area.RectangleToClient(box.RectangleToScreen(box.ClientRectangle));
                // The box is in sight when its top lies between 0 and the area's height less the
                // box's height, that is, wholly inside the visible client area.
                Assert.InRange(inSight.Top, 0, area.ClientSize.Height - inSight.Height);
            });
        }

        [Fact]
        public void AVideoLossTimeOutsideFiveToThreeHundredSecondsIsNotSaved()
        {
            var stored = Add(new DeviceChannel { Title = "Gate", VideoLostTime = 10 });
            var editor = OpenEditor<ChannelViewModel, ChannelDetailViewModel>(stored.Id);
            var page = editor.GetViewModel<ChannelDetailViewModel>(PageViewType.Details);
            // 301 is one above the 300-second bound, so Close(true) must refuse to apply and the
            // stored 10 stays.
            page.VideoLostTimeSeconds = 301;
            editor.Close(true);

            Assert.False(editor.Result.IsApplied);
            Assert.Equal(10, Session.DataManager.LoadObjectEx<DeviceChannel>(stored.Id).VideoLostTime);
        }
    }
}
