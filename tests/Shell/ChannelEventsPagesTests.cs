/*
 * Tests the channel's events page on a stored channel. A received ONVIF notification is turned
 * into a message handler through the page's user action and its naming dialog, and the editor is
 * accepted. A freshly opened editor must then show the handler as saved. The test shares
 * AddChannel, OpenEditor and the session with the other part of ChannelPagesTests.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.Messages;
using Garvanex.Views;
using VMSManagedDevices.Serialization.Data;
using Message = VMSManagedDevices.Serialization.Data.Message;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The channel's events page: its ONVIF message handlers.
    /// </summary>
    public partial class ChannelPagesTests
    {
        /// <summary>
        /// A device notification whose topic is the video source's motion alarm; the handler is
        /// expected to take its namespace prefixes and topic text.
        /// </summary>
        private const string MotionMessage =
            "<wsnt:NotificationMessage xmlns:wsnt=\"http://docs.oasis-open.org/wsn/b-2\" xmlns:tns1=\"http://www.onvif.org/ver10/topics\">" +
            "<wsnt:Topic Dialect=\"http://www.onvif.org/ver10/tev/topicExpression/ConcreteSet\">tns1:VideoSource/MotionAlarm</wsnt:Topic>" +
            "<wsnt:Message/></wsnt:NotificationMessage>";

        /// <summary>
        /// Builds a new one-page editor on every call, so a second call reads the channel as
        /// stored.
        /// </summary>
        private static BaseObjectView OpenEventsPage(int id)
        {
            return OpenEditor(id, PageViewType.ChannelEventsConfiguration,
                () => new ViewWrapper { View = new EventsDetailView { ViewModel = new EventsDetailViewModel() } });
        }

        [Fact]
        public void AHandlerMadeFromAMessageIsSavedWithTheChannelAndShownOnReopen()
        {
            // The image stores are shared statics, loaded here only when no earlier code has
            // loaded them.
            if (UiGlobals.ImageStore16 == null)
            {
                Program.LoadImageStores();
            }

            var id = AddChannel(new DeviceChannel { Title = "Gate" });
            var view = OpenEventsPage(id);

            // The user names the handler in its dialog and accepts it.
            var timer = new Timer { Interval = 200 };
            // The action's dialog is answered while it is shown: a WinForms timer ticks on
            // whatever message loop is running, and it fills in the title Motion and accepts each
            // open ViewDialog.
            timer.Tick += (s, e) =>
            {
                foreach (var dialog in Application.OpenForms.OfType<ViewDialog>().ToList())
                {
                    Find<GarvanexTextBox>(dialog, "_title").Edit.EditValue = "Motion";
                    dialog.AcceptButton.PerformClick();
                }
            };
            Accept(view, form =>
            {
                var page = (EventsDetailViewModel)Find<EventsDetailView>(form, "EventsDetailView").ViewModel;
                var handlers = page.MessageHandlersViewModel;
                var received = new MessageListItem { Message = new Message { Xml = MotionMessage, Source = MessageSource.Device } };
                // The message is added to the messages table and made current, and the single user
                // action is then taken for it.
                handlers.MessagesContext.MessagesTable.Items.Add(received);
                handlers.MessagesContext.MessagesTable.Current = received;
                timer.Start();
                // Exactly one user action must be offered; the timer is started just before it
                // runs so that its dialog gets answered.
                var action = handlers.GetMessageUserActions().Single();
                action.Execute(action.Parameter);
                timer.Dispose();
            });

            // A second OpenEventsPage loads the channel anew, so the handler read here is the one
            // saved with the channel.
            var reopened = (EventsDetailViewModel)((EventsDetailView)((ViewWrapper)OpenEventsPage(id).ViewInfos[PageViewType.ChannelEventsConfiguration].View).View).ViewModel;
            var handler = reopened.MessageHandlersViewModel.MessageHandlerListItemsTable.Items.Single().MessageHandler;
            Assert.Equal("Motion", handler.Name);
            Assert.Equal(MessageHandlerType.AnalyticsModule, handler.Type);
            Assert.True(handler.IsEnabled);
            Assert.NotNull(handler.Uid);
            // The handler keeps the message's wsnt prefix, and its single condition matches the
            // topic text through an XPath written with that prefix.
            Assert.Equal("http://docs.oasis-open.org/wsn/b-2", handler.Namespaces["wsnt"]);
            var topic = handler.Conditions.Single();
            Assert.Equal("tns1:VideoSource/MotionAlarm", topic.Statement);
            Assert.Equal("//wsnt:NotificationMessage/wsnt:Topic/text()", topic.XPath);
        }
    }
}
