/*
 * Puts the folder editor together by hand, with a details page that is built only when needed. It
 * opens the editor on the default folder and hosts it in a real form inside a dialog-style
 * wrapper. The test types a new title into the page's text box, validates, and presses the
 * wrapper's accept button, then checks that the view model reports its result as applied and that
 * the store holds the new title.
 */
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.DetailViews.Folder;
using Garvanex.Views;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The editor frame (BaseObjectView) with the folder editor's view model and details page, as
    /// FolderView joins them, shown in its dialog wrapper.
    /// </summary>
    public class ObjectViewFrameTests : StandInSessionTest
    {
        private static BaseObjectView CreateFolderEditor()
        {
            var view = new BaseObjectView { ViewModel = new FolderViewModel() };
            // Activator is a factory: the details view and its view model are built only when the
            // frame calls it while creating pages.
            view.ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = "Details",
                Activator = () => new ViewWrapper { View = new FolderDetailView { ViewModel = new FolderDetailViewModel() } }
            });
            view.CreatePages();
            return view;
        }

        [Fact]
        public void ThePageShowsTheStoredObjectAndAnEditTypedInItIsSavedByTheDialogsOk()
        {
            var view = CreateFolderEditor();
            var viewModel = (FolderViewModel)view.ViewModel;
            viewModel.Open(SystemId.DefaultFolderId);
            // DialogStandardButtons gives the wrapper the AcceptButton that the test clicks below.
            var wrapper = new ViewWrapper { View = view, ViewHeaderControlMode = GarvanexViewHeaderControl.ViewHeaderControlMode.DialogStandardButtons };
            using (var form = new Form())
            {
                form.Controls.Add(wrapper);
                form.Show();
                // DoEvents lets the shown form finish creating its controls before _title is
                // searched for.
                Application.DoEvents();

                // Only the pages with a view are listed: the folder's resource pages have none yet.
                Assert.Equal(PageViewType.Details, Assert.Single(view.VisiblePages));
                var title = (GarvanexTextBox)view.Controls.Find("_title", true).Single();
                Assert.Equal("Default", title.Edit.EditValue);

                title.Edit.EditValue = "Site A";
                // The edit is focused and the form validated before OK, so the binding passes the
                // typed title to the view model before the click saves it.
                title.Edit.Focus();
                form.ValidateChildren();
                ((Button)wrapper.AcceptButton).PerformClick();
            }

            Assert.True(viewModel.Result.IsApplied);
            Assert.Equal("Site A", Session.DataManager.LoadObjectEx<Folder>(SystemId.DefaultFolderId).Title);
        }
    }
}
