/*
 * Drives the server editor's storage page, the storages monitor and the bookmark policy's
 * severities page against the session set up by StandInSessionTest. It checks both what the view
 * models accept and what ends up stored. Each test instance gets its own temporary directory,
 * created in the constructor and removed on dispose, which serves as the archive path on this
 * machine's disk. OpenServer builds the editor with its details and storage pages before Open.
 * Tests then change a page, call Save, and read the stored objects back through the session's data
 * manager or a freshly opened editor.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Shell;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy;
using Garvanex.Views;
using Garvanex.Data;
using Garvanex.Shell.Views.TableViews.Monitoring;
using Garvanex.Shell.Views.TableViews.Monitoring.Storages;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The archive directories of the server's storage page, over the stand-in server, which
    /// answers for them from this machine's disks; the storages monitor that shows them; and the
    /// severities page of the server's bookmark policy.
    /// </summary>
    public class StorageDirectoryTests : StandInSessionTest, IDisposable
    {
        /// <summary>
        /// A new GUID per test instance keeps tests from sharing an archive path; format "N" gives
        /// 32 hex digits without dashes.
        /// </summary>
        private readonly string _directory = Path.Combine(Path.GetTempPath(), "garvanex-archive-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// The directory must exist before a test adds it, because the server refuses a path that
        /// is not on the disk (see the missing-directory test).
        /// </summary>
        public StorageDirectoryTests()
        {
            Directory.CreateDirectory(_directory);
        }

        /// <summary>
        /// The built-in server's editor with its storage page.
        /// </summary>
        private static ServerViewModel OpenServer()
        {
            var editor = new ServerViewModel();
            // Pages are attached before Open, so that Open can fill them from the built-in server.
            editor.SetPageViewModel(PageViewType.Details, new ServerDetailViewModel());
            editor.SetPageViewModel(PageViewType.Storage, new StorageViewModel());
            editor.Open(SystemId.BuiltInCentralServerId);
            return editor;
        }

        private static StorageViewModel StoragePage(ServerViewModel editor)
        {
            // Returns the storage page attached by OpenServer, cast back from the editor's page
            // table.
            return (StorageViewModel)editor.PageViewModelInfos[PageViewType.Storage].ViewModel;
        }

        /// <summary>
        /// Adds a local directory at the path with the quota, through the page's editor.
        /// </summary>
        private static void AddLocalDirectory(StorageViewModel page, string path, double quotaGB)
        {
            // The add command sets up the page's directory editor, which is then filled and
            // applied. The quota is given in GB and is stored in MB.
            page.DirectoriesPage.AddLocalDirectoryCommand.Execute(null);
            var editor = page.DirectoriesPage.EditorViewModel;
            editor.Path.Value = path;
            editor.QuotaGB = quotaGB;
            editor.ApplyCommand.Execute(null);
        }

        [Fact]
        public void TheEditorAddsADirectoryOfThisMachineThatIsSavedWithTheServer()
        {
            // A storage must exist for the directory to belong to. Refreshing the configuration
            // cache lets the editor opened next see it.
            var storage = Add(new ServerStorage { Title = "Archive", ServerId = SystemId.BuiltInCentralServerId });
            Session.DataReader.Refresh(new[] { CSObjectTypes.ServerStorage }, DatabaseType.Configuration);
            var editor = OpenServer();
            var page = StoragePage(editor);
            // The disks offered for a local directory are this machine's.
            Assert.Contains(page.DirectoriesPage.TableViewModel.GetAvailableLocalDirectories(), x => _directory.StartsWith(x.Path));

            AddLocalDirectory(page, _directory, 50);

            // Apply only changes the page: the row shows the path and IsChanged is set, but
            // nothing is stored until Save.
            Assert.Equal(_directory, page.DirectoriesPage.TableViewModel.Items.Single().Path);
            Assert.True(page.IsChanged);
            Assert.True(editor.Save());
            // The stored directory belongs to the storage added above, and its quota is converted:
            // 50 GB × 1024 = 51200 MB.
            var stored = Session.DataManager.Do(x => x.GetObjects(new[] { CSObjectTypes.StorageDirectory }, DatabaseType.Configuration)).GetCsObjects<StorageDirectory>().Single();
            Assert.Equal(_directory, stored.Path);
            Assert.Equal(storage.Id, stored.StorageId);
            Assert.Equal(50 * 1024, stored.QuotaMB);

            // Reopened, the page shows it as stored.
            var reopened = StoragePage(OpenServer());
            // The reopened page matches the stored directory by id and starts unchanged, so
            // loading does not count as an edit.
            Assert.Equal(stored.Id, reopened.DirectoriesPage.TableViewModel.Items.Single().DirectoryData.Directory.Id);
            Assert.False(reopened.IsChanged);
        }

        [Fact]
        public void AStorageCreatedInTheDirectorysStoragePickerIsSavedOnTheServerAndPicked()
        {
            var editor = OpenServer();
            var page = StoragePage(editor);
            // This test adds no storage beforehand, so the directory's storage picker has to
            // create one before Apply can succeed.
            page.DirectoriesPage.AddLocalDirectoryCommand.Execute(null);
            var directory = page.DirectoriesPage.EditorViewModel;
            directory.Path.Value = _directory;
            directory.QuotaGB = 20;
            // The picker's last entry opens the storage's editor, whose OK creates it.
            Answering(Garvanex.Shell.Properties.Resources.Utils_SelectServerStorage_New, () => directory.ChangeServerStorageCommand.Execute(null), "Archive B");

            directory.ApplyCommand.Execute(null);
            // Save writes both the new storage and the directory. The directory's StorageId must
            // point at the storage made from the picker, which belongs to the built-in server.
            Assert.True(editor.Save());
            var storage = Session.DataManager.GetObjects(new ObjectRequestEx { ObjectTypes = { CSObjectTypes.ServerStorage } }).GetCsObjects<ServerStorage>().Single();
            Assert.Equal("Archive B", storage.Title);
            Assert.Equal(SystemId.BuiltInCentralServerId, storage.ServerId);
            Assert.Equal(storage.Id, Session.DataManager.Do(x => x.GetObjects(new[] { CSObjectTypes.StorageDirectory }, DatabaseType.Configuration)).GetCsObjects<StorageDirectory>().Single().StorageId);
        }

        [Fact]
        public void TheArchiveDeletionIntervalIsSavedWithTheInstallationsPoliciesAndReadBack()
        {
            var page = StoragePage(OpenServer());
            // The page reads the installation's policies. Deletion starts off, and once it is on,
            // an interval of zero fails validation.
            Assert.True(page.HasPolicy);
            Assert.False(page.IsArchiveDeletionEnabled);
            page.IsArchiveDeletionEnabled = true;
            page.Interval = 0;
            Assert.False(page.Validate());
            page.Interval = 30;
            // Save is called on the parent editor, reached from the page's ParentViewModel.
            Assert.True(((ServerViewModel)page.ParentViewModel).Save());

            var reopened = StoragePage(OpenServer());
            Assert.True(reopened.IsArchiveDeletionEnabled);
            Assert.Equal(30, reopened.Interval);
            // Days is read back as the unit even though only the interval was set, and the
            // detailed archive access flag stays off.
            Assert.Equal(IntervalUnit.Days, reopened.IntervalUnit);
            Assert.False(reopened.IsDetailedArchiveAccessEnabled);
        }

        [Fact]
        public void AQuotaOutsideItsBoundsOrAMalformedPathIsRefused()
        {
            var page = StoragePage(OpenServer());
            page.DirectoriesPage.AddLocalDirectoryCommand.Execute(null);
            var editor = page.DirectoriesPage.EditorViewModel;
            // A relative path fails the path's own check and therefore the whole editor's.
            editor.Path.Value = "relative/archive";
            editor.QuotaGB = 10;

            Assert.False(editor.Validate());
            Assert.False(editor.Path.Validate());
            editor.Path.Value = _directory;
            Assert.True(editor.Path.Validate());
            // With a valid path, a quota of 10 GB is still refused while 20 GB passes, so the
            // lower quota bound lies between the two.
            Assert.False(editor.Validate());
            editor.QuotaGB = 20;
            Assert.True(editor.Validate());
        }

        [Fact]
        public void ADirectoryThatIsNotOnTheDiskIsRefusedWithAMessage()
        {
            var page = StoragePage(OpenServer());
            // Counts the modal boxes that the timer found and closed.
            var shown = 0;
            // The server's answer is shown in a message box, closed here once it is up.
            using (var timer = new Timer { Interval = 100 })
            {
                // A WinForms timer ticks on the UI thread, and the message box's modal loop keeps
                // pumping messages. So the handler can close the box, which lets AddLocalDirectory
                // return.
                timer.Tick += (sender, e) =>
                {
                    // Only a visible modal form counts, so ticks before the box appears do
                    // nothing.
                    var box = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Visible && x.Modal);
                    if (box != null)
                    {
                        shown++;
                        box.Close();
                    }
                };
                timer.Start();
                // This path under the temporary directory was never created on disk.
                AddLocalDirectory(page, Path.Combine(_directory, "missing"), 20);
            }

            // Exactly one message is shown. No row is added, and the editor stays in its new-item
            // state.
            Assert.Equal(1, shown);
            Assert.Empty(page.DirectoriesPage.TableViewModel.Items);
            Assert.True(page.DirectoriesPage.EditorViewModel.IsNew);
        }

        [Fact]
        public void TheStoragesMonitorShowsTheStateOfTheStoragesDisk()
        {
            var storage = Add(new ServerStorage { Title = "Archive", ServerId = SystemId.BuiltInCentralServerId });
            Session.DataReader.Refresh(new[] { CSObjectTypes.ServerStorage }, DatabaseType.Configuration);
            var editor = OpenServer();
            AddLocalDirectory(StoragePage(editor), _directory, 20);
            Assert.True(editor.Save());

            // A fresh monitor is read, and the row is picked by the storage's id because Single is
            // filtered to that storage.
            var item = ReadStorages().Single(x => x.CsObject.Id == storage.Id);
            Assert.Equal(TableItemStatus.Ok, item.Status);
            Assert.Equal(_directory, item.Path);
            // The quota is read back in bytes: 20 × 1024 × 1048576 = 21474836480 for the 20 GB
            // entered.
            Assert.Equal(20L * 1024 * 1048576, item.Quota);
            Assert.True(item.TotalSpace > 0);

            // A directory gone from the disk makes the storage critical.
            Directory.Delete(_directory);
            // Reading again after the delete gives Critical, together with an information text.
            item = ReadStorages().Single(x => x.CsObject.Id == storage.Id);
            Assert.Equal(TableItemStatus.Critical, item.Status);
            Assert.NotNull(item.Information);
        }

        [Fact]
        public void TheSeveritiesPageShowsThePolicysColoursAndSavesAnAppliedColour()
        {
            var viewModel = new ServerViewModel();
            // The severities page is tested through real views. BaseObjectView creates its pages
            // from ViewInfos, and the bookmark policy page is built by the Activator.
            var view = new BaseObjectView { ViewModel = viewModel };
            view.ViewInfos.Add(PageViewType.BookmarkPolicy, new ViewInfo
            {
                Text = "Bookmarks",
                Activator = () => new ViewWrapper { View = new BookmarkPolicyView { ViewModel = new BookmarkPolicyViewModel() } }
            });
            // CreatePages is what puts the bookmark policy view model among the editor's pages,
            // where it is looked up further down.
            view.CreatePages();
            viewModel.SetPageViewModel(PageViewType.Details, new ServerDetailViewModel());
            viewModel.Open(SystemId.BuiltInCentralServerId);
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = Garvanex.Controls.UserControls.GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                // The form is shown and pending messages are pumped, so the views are bound before
                // the page is read.
                form.Show();
                Application.DoEvents();
                var page = ((BookmarkPolicyViewModel)viewModel.PageViewModelInfos[PageViewType.BookmarkPolicy].ViewModel).SeverityPageViewModel;
                // The policy's three severities are listed from Low to High.
                Assert.Equal(new[] { Severity.Low, Severity.Medium, Severity.High }, page.TableViewModel.Items.Select(x => x.Severity).ToArray());

                // The high severity's row, recoloured in the page's editor and applied.
                page.TableViewModel.Current = page.TableViewModel.Items.Single(x => x.Severity == Severity.High);
                // The editor control is found by its name anywhere under the view and must be
                // bound to the page's editor view model.
                var editor = (Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration.SeverityEditorView)view.Controls.Find("_editorView", true).Single();
                Assert.Same(page.EditorViewModel, editor.ViewModel);
                Assert.Equal(Severity.High, page.EditorViewModel.Severity);
                page.EditorViewModel.Color = System.Drawing.Color.Orange;
                // Applying recolours only the row; the dialog's accept button then saves the whole
                // server editor.
                page.EditorViewModel.ApplyCommand.Execute(null);
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            Assert.True(viewModel.Result.IsApplied);
            var stored = Session.DataManager.LoadObjectEx<Policies>(SystemId.PoliciesId).GetBookmarkPolicy().SeverityColors;
            // Colours are compared by ARGB because Color equality also compares names, and a
            // stored colour does not keep the name Orange. Low keeps its green.
            Assert.Equal(System.Drawing.Color.Orange.ToArgb(), stored[Severity.High].ToArgb());
            Assert.Equal(System.Drawing.Color.Green.ToArgb(), stored[Severity.Low].ToArgb());
        }

        /// <summary>
        /// Builds a monitor table inside a shown form, runs its refresh off the UI thread and waits
        /// for it, then pumps pending messages before copying the items out.
        /// </summary>
        private static System.Collections.Generic.List<StoragesTableItem> ReadStorages()
        {
            var viewModel = new StoragesTableViewModel();
            using (var form = new Form())
            {
                form.Controls.Add(new StoragesTableView { ViewModel = viewModel, Dock = DockStyle.Fill });
                form.Show();
                // Task.Run moves the refresh to a pool thread, so Wait on this thread only blocks
                // until the rows are read.
                System.Threading.Tasks.Task.Run(() => viewModel.RefreshAsync()).Wait();
                Application.DoEvents();
            }

            return viewModel.Items.ToList();
        }

        /// <summary>
        /// Removes the temporary directory and its contents unless a test has already deleted it,
        /// then calls the class's public Dispose.
        /// </summary>
        void IDisposable.Dispose()
        {
            if (Directory.Exists(_directory))
            {
                Directory.Delete(_directory, true);
            }

            Dispose();
        }
    }
}
