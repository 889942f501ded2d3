/*
 * Exercises the main window's navigation and access rules against the session opened by the
 * StandInSessionTest base class. One test selects a navigation item and waits for the users table
 * to fill. Another opens a view gated by the licence next to an ungated one and compares their
 * enabled state, banner and buttons. The last checks MainView.GetAccess for combinations of
 * permission and licence, and ends by switching Globals.CurrentSession to an operator.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.ViewModels;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Users;
using Xunit;
using static Garvanex.Tests.ControlTree;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The main window's navigation over the stand-in, whose licence grants no feature.
    /// </summary>
    public class MainViewTests : StandInSessionTest
    {

        [Fact]
        public void ChoosingAnItemShowsItsTableAndTellsTheShell()
        {
            using (var main = new MainView(new AppViewModel()))
            {
                ViewType? changed = null;
                // The handler is detached right after the selection, so other tests using
                // Globals.Events never see it; changed keeps the last view type reported.
                EventHandler<Events.ViewChangedEventArgs> handler = (s, e) => changed = e.ViewType;
                Globals.Events.ViewChanged += handler;
                main.Show();
                var users = main.NavBarManager.NavigationItems.Single(x => Equals(x.Value, ViewType.Users));

                // Setting SelectedItem alone must switch CurrentView and raise ViewChanged.
                main.NavBarManager.SelectedItem = users;
                Globals.Events.ViewChanged -= handler;

                Assert.IsType<UsersTableView>(main.CurrentView);
                Assert.Equal(ViewType.Users, changed);
                // Items can still be empty right after the switch, so messages are pumped until
                // the list has rows or 10 seconds pass. On timeout the Contains assertion fails
                // instead of hanging the test.
                var watch = Stopwatch.StartNew();
                while (((UsersTableViewModel)((UsersTableView)main.CurrentView).ViewModel).Items.Count == 0 && watch.Elapsed < TimeSpan.FromSeconds(10))
                {
                    Application.DoEvents();
                }
                Assert.Contains(((UsersTableViewModel)((UsersTableView)main.CurrentView).ViewModel).Items, x => x.Title == "admin");
            }
        }

        [Fact]
        public void AViewWhoseFeatureTheLicenceLacksOpensDisabledWithItsBannerWhileAnUngatedViewStaysUsable()
        {
            using (var main = new MainView(new AppViewModel()))
            {
                main.Show();
                main.ShowView(ViewType.Events);
                Application.DoEvents();
                var events = (BaseTableViewModel)((GarvanexXtraView)main.CurrentView).ViewModel;
                Assert.False(events.IsEnabled);
                // The banner is found as a visible label naming the missing feature, and none of
                // the view's action texts may appear on a rendered button while the view is
                // disabled.
                Assert.Contains(AllControls(main.CurrentView).OfType<Label>(), x => x.Visible && x.Text.Contains(nameof(Feature.EventsSupport)));
                Assert.NotEmpty(events.Actions);
                Assert.DoesNotContain(AllControls(main.CurrentView).OfType<GarvanexSimpleButton>(), x => events.Actions.Any(a => a.Text == x.Text));

                main.ShowView(ViewType.Servers);
                Application.DoEvents();
                var servers = (BaseTableViewModel)((GarvanexXtraView)main.CurrentView).ViewModel;
                Assert.True(servers.IsEnabled);
                // The ungated Servers view must render its Create action as a button carrying the
                // same text.
                Assert.Contains(AllControls(main.CurrentView).OfType<GarvanexSimpleButton>(), x => servers.Actions.Any(a => a.ActionType == UserActionType.Create && a.Text == x.Text));
            }
        }

        [Fact]
        public void AViewIsListedByPermissionAndEnabledByLicenceOrAdvertising()
        {
            bool isVisible, isEnabled;
            // GetAccess returns its answer only through the two out parameters, visibility first
            // and enablement second.
            MainView.GetAccess(ViewType.Users, out isVisible, out isEnabled);
            Assert.True(isVisible && isEnabled);

            // The licence lacks the feature, which allows advertising: the view opens disabled.
            MainView.GetAccess(ViewType.ExternalServices, out isVisible, out isEnabled);
            Assert.True(isVisible && isEnabled);

            // The licence lacks the feature, which does not allow advertising.
            MainView.GetAccess(ViewType.MonitorExternalUserGroups, out isVisible, out isEnabled);
            Assert.True(isVisible);
            Assert.False(isEnabled);

            // An operator administers nothing, so no view that needs a permission is listed.
            var request = new UpdateRequest();
            // An operator user is added through the base session's DataManager, and a new session
            // opened under that account becomes the current one; GetAccess then answers for the
            // operator.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new User { Id = -1, Title = "op", Password = "op", Enabled = true, UserType = UserTypeManaged.Operator }));
            Session.DataManager.Update(request);
            Globals.CurrentSession = GarvanexSession.Open(new GarvanexConnection(Host, "op", "op"));
            MainView.GetAccess(ViewType.Users, out isVisible, out isEnabled);
            Assert.False(isVisible);
        }
    }
}
