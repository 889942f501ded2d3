using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Data;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The channel's video overlays page in the channel editor, on a channel stored in the server
    /// stand-in.
    /// </summary>
    public class VideoOverlaysPagesTests : StandInSessionTest
    {
        private int AddChannel(DeviceChannel channel)
        {
            channel.Id = Session.IdGenerator.GetNextId();
            var request = new UpdateRequest();
            request.UpdateRequestObjects.Add(channel.ToUpdateRequestObject());
            return Session.DataManager.Update(request).NewIds.Values.Single();
        }

        /// <summary>
        /// Opens the channel with the overlays page, clicks its button while the timer answers the
        /// editor dialog, and accepts or closes the channel editor.
        /// </summary>
        private ChannelViewModel EditOverlays(int channelId, Timer timer, bool accept)
        {
            var viewModel = new ChannelViewModel();
            var view = new BaseObjectView { ViewModel = viewModel };
            view.ViewInfos.Add(PageViewType.VideoOverlays, new ViewInfo
            {
                Text = "Overlays",
                Activator = () => new VideoOverlaysView { ViewModel = new VideoOverlaysViewModel { Title = "Overlays" } }
            });
            view.CreatePages();
            viewModel.Open(channelId);
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();
                timer.Start();
                ((Button)view.Controls.Find("_showVideoOverlayView", true).Single()).PerformClick();
                timer.Stop();
                viewModel.Close(accept);
            }

            return viewModel;
        }

        [Fact]
        public void AnOverlayAddedAndLabelledInTheEditorIsSavedWithTheChannelAndLoadedOnReopen()
        {
            var id = AddChannel(new DeviceChannel { Title = "Gate" });
            string[] shown = null;
            object label = null;

            // The warning that the channel has no video is closed; in the editor the user adds a
            // motion detection overlay, labels it in its counter panel and accepts.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                foreach (var form in Application.OpenForms.Cast<Form>().Where(f => f.Modal && !(f is ViewDialog)).ToList())
                {
                    form.Close();
                }

                foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                {
                    var items = (ListBox)dialog.Controls.Find("_items", true).Single();
                    shown = items.Items.Cast<VideoOverlayShape>().Select(x => x.Title).ToArray();
                    if (shown.Length == 0)
                    {
                        ((Button)dialog.Controls.Find("_add" + VideoOverlayItemType.MotionDetection, true).Single()).PerformClick();
                        ((CheckEdit)dialog.Controls.Find("_textCheckEdit", true).Single()).EditValue = true;
                        ((TextEdit)dialog.Controls.Find("_text", true).Single()).EditValue = "Exit";
                    }

                    label = ((TextEdit)dialog.Controls.Find("_text", true).Single()).EditValue;

                    ((Button)dialog.AcceptButton).PerformClick();
                }
            };
            EditOverlays(id, timer, true);

            var stored = Session.DataManager.GetObjects(new ObjectRequestEx { Resources = { new DeviceChannel { Id = id } }, ObjectTypes = { CSObjectTypes.ChannelItem } })
                .GetCsObjects<ChannelItem>().Single();
            Assert.Equal(id, stored.ResourceId);
            Assert.Equal(id, stored.LinkedResourceId);
            Assert.Equal((int)VideoOverlayItemType.MotionDetection, stored.ItemType);
            Assert.True(stored.Width > 0 && stored.Height > 0);
            Assert.True(stored.IsLabelSet);
            Assert.Equal("Exit", stored.Label);

            // Reopened, the editor shows the stored overlay, titled by its channel, with its label
            // and, accepted unchanged, leaves the page unchanged.
            var reopened = EditOverlays(id, timer, false);
            Assert.Equal(new[] { id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter) }, shown);
            Assert.Equal("Exit", label);
            Assert.False(reopened.PageViewModelInfos[PageViewType.VideoOverlays].ViewModel.IsChanged);
        }
    }
}
