/*
 * Exercises each properties panel of the video overlay editor. Each test binds the panel to a
 * shape or settings object, shows it in a form, changes its controls and then checks the object
 * the panel edits. The fixture shares one VideoAnalyticsController, whose scene is a 640 by 480
 * frame so that relative shape coordinates come out in those pixels, and one
 * VideoAnalyticsViewModel built on it. Shape classes and their panel view models are made and read
 * through reflection by class name. The rule test replaces the global event list with two known
 * events and empties it again afterwards.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Utililities;
using Garvanex.Shell;
using Garvanex.Shell.Data.VideoAnalytics;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using Garvanex.Shell.Views.DetailViews.Channel.Editors.Elements;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlerElements.Editors;
using Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers;
using VMSManagedDevices.Serialization.Data;
using Xunit;
using Point = System.Windows.Point;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The properties panels of the shapes over a channel's video, bound to a shape in the overlay
    /// editor's scene (a 640 x 480 frame) as the panel shows them beside the video.
    /// </summary>
    public class ChannelEditorsTests : StandInSessionTest
    {
        /// <summary>
        /// Holds the scene whose Items the panels add shapes to and delete them from.
        /// </summary>
        private readonly VideoAnalyticsController _controller = new VideoAnalyticsController();
        private readonly VideoAnalyticsViewModel _editor;

        public ChannelEditorsTests()
        {
            // Relative points are multiplied by these bounds: a relative 0.5 becomes 320 across
            // and 240 down.
            _controller.Scene.Bounds = new Rect(0, 0, 640, 480);
            // Offers no overlay item types and no object classes; the rule test builds its own
            // editor when it needs classes.
            _editor = new VideoAnalyticsViewModel(new DeviceChannel { Title = "Gate" }, _controller, new VideoOverlayItemType[0], new string[0]);
        }

        /// <summary>
        /// The shell's shape class of the name (the editor's classes are the shell's own), made
        /// with its arguments.
        /// </summary>
        private static object Create(string name, params object[] args)
        {
            // throwOnError true makes a misspelled class name throw here instead of passing null
            // on to CreateInstance, which picks the constructor matching the given arguments.
            var type = typeof(VideoAnalyticsViewModel).Assembly.GetType("Garvanex.Shell.Views.DetailViews.Channel.Editors." + name, true);
            return Activator.CreateInstance(type, args);
        }

        private static object Get(object target, string property)
        {
            // DeclaredOnly restricts the lookup to properties declared on the object's own runtime
            // class, so a same-named inherited property is not read.
            return target.GetType().GetProperty(property, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly).GetValue(target);
        }

        [Fact]
        public void ZoneEditedInItsPanelTakesSecondsAsMillisecondsKeepsItsColourAndTitleAndIsDeleted()
        {
            var zone = (VideoOverlayItem)Create("GarvanexPolygon");
            // DefaultTitle and Title are both Zone 1, so the blank title given to the panel later
            // must leave Title at Zone 1.
            zone.GetType().GetProperty("DefaultTitle").SetValue(zone, "Zone 1");
            zone.Title = "Zone 1";
            ((Polygon)zone).BackColor = new SharpDX.Color(10, 20, 30, 128);
            _controller.Scene.Items.Add(zone);
            // Traced through the 640 x 480 bounds, the relative points (0, 0), (0.5, 0) and (0.5,
            // 0.5) must become (0, 0), (320, 0) and (320, 240) in Points.
            zone.GetType().GetProperty("RelativePoints").SetValue(zone, new[] { new Point(0, 0), new Point(0.5, 0), new Point(0.5, 0.5) });

            // The panel's view model is made from the zone and the shared editor, through
            // reflection by class name.
            var view = new PolygonPropertiesView { ViewModel = Create("GarvanexPolygonUiProperties", zone, _editor) };
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                // 2.5 s present, 1 s absent, half the colour's opacity; a blank title.
                Find<SpinEdit>(view, "_objectPresenceTime").EditValue = 2.5m;
                // The spin edits take seconds and the zone stores milliseconds: 2.5 becomes 2500
                // and 1.25 becomes 1250.
                Find<SpinEdit>(view, "_objectAbsenseTime").EditValue = 1.25m;
                // Opacity 51 replaces only the alpha of the back colour; the red, green and blue
                // of (10, 20, 30) stay.
                Find<TrackBarControl>(view, "_opacity").EditValue = 51;
                // Validate pushes the edited control values into the panel's view model before the
                // zone is read.
                view.Validate();
                ((IUiProperties)view.ViewModel).GetType().GetProperty("Title").SetValue(view.ViewModel, "  ");

                Assert.Equal(2500, Get(zone, "ObjectPresenceTime"));
                Assert.Equal(1250, Get(zone, "ObjectAbsenceTime"));
                Assert.Equal(new SharpDX.Color(10, 20, 30, 51), ((Polygon)zone).BackColor);
                Assert.Equal("Zone 1", zone.Title);
                Assert.Equal(new[] { new Point(0, 0), new Point(320, 0), new Point(320, 240) }, ((Polygon)zone).Points);

                // _delete is clicked through reflection; afterwards the scene must be empty and
                // the zone's SceneData null.
                Find<Control>(view, "_delete").GetType().GetMethod("PerformClick").Invoke(Find<Control>(view, "_delete"), null);
                Assert.Empty(_controller.Scene.Items);
                Assert.Null(zone.SceneData);
            }
        }

        [Fact]
        public void PosReceiptSettingsEditedInTheirPanelAreWrittenToTheChannel()
        {
            // DataId T1 is edited through the same panel as the overlay config, so both the config
            // and the channel field are checked.
            var channel = new DeviceChannel { Title = "Till", DataSourceId = 0, DataId = "T1" };
            channel.SetPosOverlayConfig(new PosOverlayConfig { LineCount = 5, LineTimeout = 10, TextColor = System.Drawing.Color.White.ToArgb() });
            _editor.LoadPosConfig(channel);
            // PosOutput is a non-public instance property, so it is read through reflection after
            // LoadPosConfig has run on the channel.
            var settings = typeof(VideoAnalyticsViewModel).GetProperty("PosOutput", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_editor);

            var view = new PosOutputPropertiesView { ViewModel = settings };
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                ((Garvanex.Controls.UserControls.GarvanexTextBox)view.Controls.Find("_lineCount", true).Single()).TextEdit.EditValue = "8";
                ((Garvanex.Controls.UserControls.GarvanexTextBox)view.Controls.Find("_timeout", true).Single()).TextEdit.EditValue = "30";
                ((Garvanex.Controls.UserControls.GarvanexTextBox)view.Controls.Find("_dataId", true).Single()).TextEdit.EditValue = "T2";
                // Validate pushes the three edited text values into the settings object before the
                // form closes.
                view.Validate();
            }

            // The panel's values reach the channel only through UpdatePosConfig; the text colour
            // was not edited, so White must survive the round trip.
            _editor.UpdatePosConfig(channel);
            var config = channel.GetPosOverlayConfig();
            Assert.Equal(8, config.LineCount);
            Assert.Equal(30, config.LineTimeout);
            Assert.Equal(System.Drawing.Color.White.ToArgb(), config.TextColor);
            Assert.Equal("T2", channel.DataId);
        }

        [Fact]
        public void CounterTakesItsLinkedResourcesTitleAndShowsItsNameAsTheEmptyLabel()
        {
            var door = Add(new DeviceChannel { Title = "Door cam" });
            var counter = (Counter)Create("GarvanexCounter");
            _controller.Scene.Items.Add(counter);
            var properties = Create("GarvanexCounterUiProperties", counter, _editor);

            var view = new CounterPropertiesView { ViewModel = properties };
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                // Linking the counter to the stored door channel sets its title to that id
                // formatted by the resource display-name formatter.
                properties.GetType().GetProperty("LinkedResourceId").SetValue(properties, door.Id);
                // Checking _textCheckEdit turns the label on, and opacity 102 becomes the alpha of
                // the fore colour.
                Find<CheckEdit>(view, "_textCheckEdit").EditValue = true;
                Find<TrackBarControl>(view, "_opacity").EditValue = 102;
                view.Validate();

                Assert.Equal(door.Id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter), counter.Title);
                Assert.True(counter.IsLabelSet);
                Assert.Equal(102, counter.ForeColor.A);
                // The display text puts the linked resource's title and the placeholder on two
                // lines.
                Assert.Equal("Door cam" + Environment.NewLine + "#####", counter.GetDisplayText());
            }
        }

        [Fact]
        public void MessageHandlerConditionEditedInTheValueEditorIsWrittenOnApplyOnlyWhenItsRegexIsValid()
        {
            var condition = new VMSManagedDevices.Serialization.Data.Condition { Name = "Topic", XPath = "//Topic/text()", Statement = "Motion" };
            var viewModel = new ValueEditorViewModel(condition, false, null);
            var view = new ValueEditorView { ViewModel = viewModel };
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                // A pattern that is not a regular expression is refused.
                Find<MemoEdit>(view, "_expression").EditValue = "Motion(";
                ((Garvanex.Controls.UserControls.GarvanexCheckBox)view.Controls.Find("_isRegExp", true).Single()).Edit.EditValue = true;
                // "Motion(" has an unclosed group, so apply leaves both Statement and IsRegexp as
                // they were.
                Find<SimpleButton>(view, "_apply").PerformClick();
                Assert.Equal("Motion", condition.Statement);
                Assert.False(condition.IsRegexp);

                Find<MemoEdit>(view, "_expression").EditValue = "Motion.*";
                Find<SimpleButton>(view, "_apply").PerformClick();
                Assert.Equal("Motion.*", condition.Statement);
                Assert.True(condition.IsRegexp);
                // A successful apply leaves the editor with no pending change.
                Assert.False(viewModel.IsChanged);
            }
        }

        [Fact]
        public void ConditionAppliedOnTheMappingPageChangesThePageAndIsSavedToTheHandler()
        {
            var handler = new MessageHandler { Name = "Motion", Type = MessageHandlerType.Condition };
            handler.Conditions.Add(new VMSManagedDevices.Serialization.Data.Condition { Name = "Topic", XPath = "//Topic/text()", Statement = "Motion" });
            // The mapping page is taken from the handler's view model pages, and Load fills it
            // from the handler before the view binds to it.
            var page = new MessageHandlerViewModel(handler, null).Pages.OfType<MappingPageViewModel>().Single();
            page.Load();

            var view = new MappingPageView { ViewModel = page };
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                Find<ListBox>(view, "_conditions").SelectedIndex = 0;
                Find<MemoEdit>(view, "_expression").EditValue = "Tamper";
                // Apply changes only the page: the handler keeps Motion and IsChanged turns true
                // until Save copies Tamper into the condition.
                Find<SimpleButton>(view, "_apply").PerformClick();

                Assert.True(page.IsChanged);
                Assert.Equal("Motion", handler.Conditions.Single().Statement);
                page.Save();
                Assert.Equal("Tamper", handler.Conditions.Single().Statement);
            }
        }

        /// <summary>
        /// A minimal rule source, a zone item titled Entrance, for which the rule must offer zone
        /// events only.
        /// </summary>
        private class Zone : IRuleSource
        {
            public ItemType ItemType => ItemType.Zone;

            public string Title => "Entrance";

            public ImageType ImageType => ImageType.LoiteringPolygon;
        }

        [Fact]
        public void ZoneRuleOffersOnlyZoneEventsTakesItsClassesAndNeedsAnEvent()
        {
            // EventId.Events is shared static state, so it is emptied and given exactly one line
            // event and one zone event before the rule is built, and emptied again at the end.
            EventId.Events.Clear();
            EventId.Events.Add(new EventId(1, "Line crossed", ZoneType.Line));
            EventId.Events.Add(new EventId(2, "Zone entered", ZoneType.Zone));
            // This editor offers the object classes Person and Car for the _classes box to pick
            // from.
            var editor = new VideoAnalyticsViewModel(new DeviceChannel { Title = "Gate" }, _controller, new VideoOverlayItemType[0], new[] { "Person", "Car" });
            var rule = new GarvanexRule(new Zone(), editor) { Title = "Entry" };
            editor.Rules.Add(rule);

            var view = new RulePropertiesView { ViewModel = rule };
            using (var form = new Form())
            {
                form.Controls.Add(view);
                form.Show();
                Application.DoEvents();

                var events = (System.Collections.IEnumerable)((Garvanex.Controls.UserControls.GarvanexLookupEditBox2)view.Controls.Find("_eventId", true).Single()).LookUpEdit.Properties.DataSource;
                // Only Zone entered is listed, since the line-crossing event is of the line type
                // and the source is a zone.
                Assert.Equal(new[] { "Zone entered" }, events.Cast<ILookupEntry>().Select(x => x.Text).ToArray());

                // With no event chosen the rule does not validate; choosing event 2 and the class
                // Car makes it valid.
                Assert.False(rule.Validate());
                ((Garvanex.Controls.UserControls.GarvanexLookupEditBox2)view.Controls.Find("_eventId", true).Single()).LookUpEdit.EditValue = 2;
                ((Garvanex.Shell.Views.Common.TokenEdit.TokenEditButtonBox)view.Controls.Find("_classes", true).Single()).SelectedItems = new[] { "Car" };
                Assert.Equal(2, rule.EventId);
                Assert.Equal(new[] { "Car" }, rule.Classes);
                Assert.True(rule.Validate());

                // Delete removes the rule from the editor's Rules.
                Find<SimpleButton>(view, "_delete").PerformClick();
                Assert.Empty(editor.Rules);
            }

            EventId.Events.Clear();
        }
    }
}
