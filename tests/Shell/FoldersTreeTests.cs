/*
 * Shows the folders tree view in a form and checks what its tree and buttons show for folders on
 * the server. ShowTree adds the view to the form, shows it, and pumps the message loop until a
 * node with the given title appears or ten seconds pass, returning the TreeList either way. The
 * tests then look nodes up by their Title field and follow ParentNode links, or move the focus and
 * read the model and the button panel.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Garvanex.Shell.Views.TableViews.Configuration.Folders;
using Xunit;

namespace Garvanex.Tests.Shell
{
    /// <summary>
    /// The folders view (FoldersTreeView2 over FoldersTreeViewModel) against the server stand-in.
    /// </summary>
    public class FoldersTreeTests : StandInSessionTest
    {
        /// <summary>
        /// Shows the folders view in the form and waits until the tree holds the folder.
        /// </summary>
        private static TreeList ShowTree(Form form, FoldersTreeViewModel model, string folder)
        {
            var view = new FoldersTreeView2 { ViewModel = model, Dock = DockStyle.Fill };
            form.Controls.Add(view);
            form.Show();
            var tree = (TreeList)view.Controls.Find("_treeList", true).Single();
            var watch = Stopwatch.StartNew();
            // Pumping with DoEvents lets the tree fill while the test waits, and the time limit
            // keeps a tree that never fills from hanging the run.
            while (tree.FindNodeByFieldValue(nameof(Folder.Title), folder) == null && watch.Elapsed < TimeSpan.FromSeconds(10))
            {
                Application.DoEvents();
            }

            return tree;
        }

        [Fact]
        public void TheTreeShowsEachOfTheServersFoldersUnderItsParent()
        {
            var request = new UpdateRequest();
            // Negative ids refer within the request. Floor 1's FolderId of -1 points at Building
            // A, added in the same request, and the assertions show it as the parent.
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Folder { Id = -1, Title = "Building A" }));
            request.UpdateRequestObjects.Add(new UpdateRequestObject(RequestOperationType.Add, new Folder { Id = -2, Title = "Floor 1", FolderId = -1 }));
            Session.DataManager.Update(request);

            using (var form = new Form())
            {
                var tree = ShowTree(form, new FoldersTreeViewModel(), "Floor 1");
                Func<TreeListNode, string> title = x => (string)x.GetValue(nameof(Folder.Title));
                var floor = tree.FindNodeByFieldValue(nameof(Folder.Title), "Floor 1");
                Assert.Equal("Building A", title(floor.ParentNode));
                // Building A has no parent, so it is a top-level node, while Default sits under
                // System.
                Assert.Null(floor.ParentNode.ParentNode);
                Assert.Equal("System", title(tree.FindNodeByFieldValue(nameof(Folder.Title), "Default").ParentNode));
                // The parent of the looked-up folder is shown expanded.
                Assert.True(floor.ParentNode.Expanded);
            }
        }

        [Fact]
        public void TheTreesActionsFollowTheFocusedFolderAndASystemFolderIsNotDeleted()
        {
            using (var form = new Form())
            {
                var model = new FoldersTreeViewModel();
                var tree = ShowTree(form, model, "Default");
                // Finds the button with that text in the button panel and tells whether it is
                // enabled.
                Func<string, bool> offered = text => form.Controls.Find("_buttonPanel", true).Single().Controls.Cast<Control>().Single(x => x.Text == text).Enabled;
                Assert.Equal(new[] { "New folder", "Edit", "Delete" }, model.Actions.Select(x => x.Text));
                // Focusing a node sets the model's Current folder, which the buttons follow.
                tree.FocusedNode = tree.FindNodeByFieldValue(nameof(Folder.Title), "Default");
                Assert.Equal("Default", model.Current.Title);
                Assert.True(offered("Edit"));
                // Default is a system folder, so Delete is disabled while Edit stays enabled.
                Assert.False(offered("Delete"));
            }
        }
    }
}
