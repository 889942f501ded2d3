/*
 * Exercises the pages several editors share (permissions, tags, administration profile, time-based
 * access, scheduled permissions) by building editors and their page view models, opening an
 * object, changing it through named controls or page view models, and accepting. ShowAndAccept
 * shows a view in its dialog wrapper and clicks OK after the test's actions; the other tests call
 * Close(true) directly. Each test then reads the data reader or manager to check what was stored,
 * and Admin finds the single user titled admin in the cache.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Data;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.GenericGroup;
using Garvanex.Shell.Views.DetailViews.ScheduledPermission;
using Garvanex.Shell.Views.DetailViews.Shared.AdministrationProfile;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The pages every editor shares (permissions, tags, administration profile, time-based
    /// access), joined to their editors as the frame joins them, against the server stand-in.
    /// </summary>
    public class SharedPagesTests : StandInSessionTest
    {
        /// <summary>
        /// An editor of devices that joins the resource pages and the tags page.
        /// </summary>
        private class DeviceEditor : ResourceViewModel<Device>
        {
            /// <summary>
            /// Registers the Tags page type so that a TagsViewModel can be set for it and fetched
            /// with GetViewModel.
            /// </summary>
            public DeviceEditor()
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Tags));
            }
        }

        /// <summary>
        /// Single throws unless exactly one cached user is titled admin.
        /// </summary>
        private User Admin => Session.DataReader.Cache.GetReadOnlyEntityMap<User>().Values.Single(x => x.Title == "admin");

        /// <summary>
        /// The icons and formatters the program loads at its start, which the pages show.
        /// </summary>
        private static void LoadImagesAndFormatters()
        {
        }

        /// <summary>
        /// Shows the editor in its dialog wrapper, lets the user work in it, then clicks OK.
        /// </summary>
        private static void ShowAndAccept(BaseObjectView view, System.Action use)
        {
            // In dialog-button mode the wrapper has an AcceptButton, and clicking it accepts the
            // editor as a user would.
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                // Pumping messages once lets the pages create their controls before use looks them
                // up by name.
                Application.DoEvents();
                use();
                ((Button)wrapper.AcceptButton).PerformClick();
            }
        }

        [Fact]
        public void AVerbCheckedOnTheUsersPermissionsPageIsStoredAndShownOnTheResourcesPageWhereRemovingRevokesIt()
        {
            // The Operators group, which has admin as a member, already holds View on the camera.
            var camera = Add(new Device { Title = "Gate camera" });
            var operators = Add(new UserGroup { Title = "Operators", Members = { Admin.Id } });
            Add(new ResourcePermission { RecipientId = operators.Id, ResourceId = camera.Id, Permissions = UserPermissions.View });

            // The user editor gets a details page view model and a Resources page built from a
            // permissions view over a user-resources view model.
            var editor = new UserViewModel();
            editor.SetPageViewModel(PageViewType.Details, new UserDetailViewModel());
            var view = new BaseObjectView { ViewModel = editor };
            view.ViewInfos.Add(PageViewType.UserResources, new ViewInfo
            {
                Text = "Resources",
                Activator = () => new ViewWrapper { View = new PermissionsView { ViewModel = new UserResourcesViewModel() } }
            });
            view.CreatePages();
            editor.Open(Admin.Id);
            ShowAndAccept(view, () =>
            {
                // Controls are found by name anywhere under the view; the camera is picked in the
                // available list and then added.
                var available = (ListBox)view.Controls.Find("_available", true).Single();
                available.SelectedItem = available.Items.Cast<IResource>().Single(x => x.Id == camera.Id);
                ((Button)view.Controls.Find("_add", true).Single()).PerformClick();
                var tree = view.Controls.Find("_tree", true).OfType<TreeView>().Single();
                // The tree has a single node, the camera, whose children are its verbs.
                var verbs = tree.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>().ToList();
                // The group's verb is marked as held through it.
                Assert.Equal(new[] { "View (through a group)", "Control" }, verbs.Select(x => x.Text));
                // Checking Control, the second verb, is the only change made.
                verbs[1].Checked = true;
            });

            Assert.True(editor.Result.IsApplied);
            // Only the admin's own permission row is read back, and it holds Control alone,
            // because View came through the group.
            var stored = Session.DataReader.GetData<ResourcePermission>().Values.Single(x => x.RecipientId == Admin.Id);
            Assert.Equal(camera.Id, stored.ResourceId);
            Assert.Equal(UserPermissions.Control, stored.Permissions);

            // From the resource side, a device editor opening the camera lists on its users page
            // everyone who has a permission on it.
            var deviceEditor = new DeviceEditor();
            deviceEditor.SetPageViewModel(PageViewType.ResourceUsers, new ResourcesUsersViewModel());
            deviceEditor.Open(camera.Id);
            var users = deviceEditor.GetViewModel<ResourcesUsersViewModel>(PageViewType.ResourceUsers);
            Assert.Equal(new[] { "admin", "Operators" }, users.SelectedResources.Select(x => x.Title).OrderBy(x => x));
            // The admin's selected grid row shows the Control grant.
            Assert.Equal(UserPermissions.Control, Assert.Single(users.PermissionGridItems, x => x.IsSelected && x.Resource.Id == Admin.Id).Definition.Permission);

            // Removing admin marks the page as changed; accepting deletes the admin's permission
            // and keeps the group's.
            users.RemoveResource(Admin.Id);
            Assert.True(users.IsChanged);
            deviceEditor.Close(true);
            Assert.Equal(new[] { operators.Id }, Session.DataReader.GetData<ResourcePermission>().Values.Select(x => x.RecipientId));
        }

        [Fact]
        public void ATagPickedForADeviceIsLinkedToItAndUnlinkedWhenDropped()
        {
            var tag = Add(new Tag { Title = "Entrance" });
            var camera = Add(new Device { Title = "Gate camera" });
            // Each call builds a fresh editor with a tags page, so the second opening reads what
            // the first one saved.
            DeviceEditor Open()
            {
                var editor = new DeviceEditor();
                editor.SetPageViewModel(PageViewType.Tags, new TagsViewModel());
                editor.Open(camera.Id);
                return editor;
            }

            var first = Open();
            // Selecting the tag by id and accepting stores one Relation, with the tag as parent
            // and the device as child.
            first.GetViewModel<TagsViewModel>(PageViewType.Tags).Select(tag.Id);
            first.Close(true);
            var relation = Session.DataReader.GetData<Relation>().Values.Single();
            Assert.Equal(tag.Id, relation.ParentId);
            Assert.Equal(camera.Id, relation.ChildId);

            var second = Open();
            var tags = second.GetViewModel<TagsViewModel>(PageViewType.Tags);
            Assert.Equal(tag.Id, tags.SelectedItems.Single().Id);
            // Unselecting the tag and accepting removes the relation, leaving none.
            tags.Unselect(tag.Id);
            second.Close(true);
            Assert.Empty(Session.DataReader.GetData<Relation>());
        }

        [Fact]
        public void TheAdministrationProfilePageOfAGroupStoresTheCheckedPermissionsInTheProfileItSharesWithTimeBasedAccess()
        {
            LoadImagesAndFormatters();
            var group = Add(new UserGroup { Title = "Administrators" });
            var schedule = Add(new EventSchedule { Title = "Office hours" });
            // An existing profile links the group to the schedule, and the pages must edit this
            // same row rather than add another.
            var stored = Add(new UserProfile { ResourceId = group.Id, ScheduleId = schedule.Id });
            var editor = new GenericGroupViewModel<UserGroup>();
            var view = new BaseObjectView { ViewModel = editor };
            // Profile is registered as the first page and Access as the second, which index 1 in
            // the page list selects below.
            view.ViewInfos.Add(PageViewType.AdministrationProfile, new ViewInfo { Text = "Profile", Activator = () => new AdministrationProfilePageView { ViewModel = new AdministrationProfilePageViewModel() } });
            view.ViewInfos.Add(PageViewType.TimeBasedAccess, new ViewInfo { Text = "Access", Activator = () => new ViewWrapper { View = new TimeBasedAccessPageView { ViewModel = new TimeBasedAccessPageViewModel() } } });
            view.CreatePages();
            editor.Open(group.Id);
            ShowAndAccept(view, () =>
            {
                // The stored profile was added without administration permissions, so the box
                // starts unchecked.
                var manageUsers = (CheckBox)view.Controls.Find("_ManageUsers", true).Single();
                Assert.False(manageUsers.Checked);
                manageUsers.Checked = true;
                ((ListBox)view.Controls.Find("_pageList", true).Single()).SelectedIndex = 1;
                // Selecting the second page creates the time-based access page; DoEvents lets it
                // load before its schedule box is read.
                Application.DoEvents();
                var scheduleBox = (Garvanex.Controls.UserControls.GarvanexIconEditBox)view.Controls.Find("_schedule", true).Single();
                // The access page shows the schedule of the same profile that the first page
                // edits.
                Assert.Equal("Office hours", scheduleBox.GarvanexIconTextEditButton.IconTextEdit.Text);
            });

            Assert.True(editor.Result.IsApplied);
            var profile = Session.DataReader.GetData<UserProfile>().Values.Single(x => x.ResourceId == group.Id);
            // The same id shows the profile was updated rather than replaced, and its schedule
            // survived the permission change.
            Assert.Equal(stored.Id, profile.Id);
            Assert.Equal(AdminPermissions.ManageUsers, profile.AdministrationPermissions);
            Assert.Equal(schedule.Id, profile.ScheduleId);
        }

        [Fact]
        public void AScheduledPermissionOffersTheVerbsOfItsRecipientAndResourceAndStoresTheCheckedOnes()
        {
            var camera = Add(new Device { Title = "Gate camera" });
            var editor = new ScheduledPermissionViewModel();
            editor.SetPageViewModel(PageViewType.Details, new ScheduledPermissionDetailViewModel());
            editor.SetPageViewModel(PageViewType.ScheduledPermissionPermissions, new ScheduledPermissionPermissionsViewModel());
            editor.Open(0);
            var verbs = editor.GetViewModel<ScheduledPermissionPermissionsViewModel>(PageViewType.ScheduledPermissionPermissions);
            // With no recipient or resource chosen, there are no verbs to offer.
            Assert.Empty(verbs.PermissionGridItems);

            editor.Details.RecipientId = Admin.Id;
            editor.Details.ResourceId = camera.Id;
            // Once both are set, the grid lists View and Control for the admin on this device.
            Assert.Equal(new[] { "View", "Control" }, verbs.PermissionGridItems.Select(x => x.Definition.Title));
            // Selecting the second row grants Control only.
            verbs.PermissionGridItems[1].IsSelected = true;
            editor.Close(true);

            var stored = Session.DataReader.GetData<ScheduledPermission>().Values.Single();
            Assert.Equal(Admin.Id, stored.RecipientId);
            Assert.Equal(camera.Id, stored.ResourceId);
            Assert.Equal(UserPermissions.Control, stored.Permissions);
            // Start and end were never set, yet the stored grant must still end after it starts.
            Assert.True(stored.EndTime > stored.StartTime);
        }

        [Fact]
        public void TheScheduledPermissionPagesShowTheStoredGrantAndTheClearButtonRevokesItsVerbs()
        {
            LoadImagesAndFormatters();
            var camera = Add(new Device { Title = "Gate camera" });
            var grant = Add(new ScheduledPermission { RecipientId = Admin.Id, ResourceId = camera.Id, Permissions = UserPermissions.View | UserPermissions.Control, StartTime = System.DateTime.Today, EndTime = System.DateTime.Today.AddDays(2) });
            Assert.True(Garvanex.Shell.Views.Common.Utils.HasEditor(CSObjectTypes.ScheduledPermission));
            var view = new ScheduledPermissionView();
            // The view creates its own view model, and its pages are created before the grant is
            // opened.
            var editor = (ScheduledPermissionViewModel)view.ViewModel;
            view.CreatePages();
            editor.Open(grant.Id);
            ShowAndAccept(view, () =>
            {
                var recipient = (Garvanex.Controls.UserControls.GarvanexIconEditBox)view.Controls.Find("_recipientId", true).Single();
                Assert.Equal("admin", recipient.GarvanexIconTextEditButton.IconTextEdit.Text);
                var pages = (ListBox)view.Controls.Find("_pageList", true).Single();
                // The page's index is looked up in VisiblePages rather than fixed.
                pages.SelectedIndex = view.VisiblePages.ToList().IndexOf(PageViewType.ScheduledPermissionPermissions);
                Application.DoEvents();
                var tree = view.Controls.Find("_tree", true).OfType<TreeView>().Single();
                // Both stored verbs, View and Control, show as checked.
                Assert.All(tree.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>(), x => Assert.True(x.Checked));

                ((Button)view.Controls.Find("_clear", true).Single()).PerformClick();
                // The clear button unchecks every verb, so accepting stores None.
                Assert.All(tree.Nodes.Cast<TreeNode>().Single().Nodes.Cast<TreeNode>(), x => Assert.False(x.Checked));
            });

            Assert.True(editor.Result.IsApplied);
            Assert.Equal(UserPermissions.None, Session.DataManager.LoadObjectEx<ScheduledPermission>(grant.Id).Permissions);
        }

        [Fact]
        public void AScheduledPermissionEndingBeforeItStartsIsNotSaved()
        {
            var camera = Add(new Device { Title = "Gate camera" });
            var editor = new ScheduledPermissionViewModel();
            editor.SetPageViewModel(PageViewType.Details, new ScheduledPermissionDetailViewModel());
            editor.Open(0);
            editor.Details.RecipientId = Admin.Id;
            editor.Details.ResourceId = camera.Id;
            // The end is set one hour before the start.
            editor.Details.EndDateTime.Value = editor.Details.StartDateTime.Value.AddHours(-1);
            editor.Close(true);

            // The save is refused and no scheduled permission is stored.
            Assert.False(editor.Result.IsApplied);
            Assert.Empty(Session.DataReader.GetData<ScheduledPermission>().Values);
        }
    }
}
